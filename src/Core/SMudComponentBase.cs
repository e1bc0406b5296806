using Microsoft.AspNetCore.Components;
using MudBlazor;

namespace Jalnovik.IxlaLix.Core;

/// <summary>
/// Base of the app-bar menus: the user's preferences, and a hook called on each of their changes.
/// </summary>
public abstract class SMudComponentBase : MudComponentBase, IDisposable
{
    [Inject] protected UserUIPreferences UserUIPreferences { get; set; } = null!;

    protected override void OnInitialized()
    {
        base.OnInitialized();
        UserUIPreferences.Changed += HandleUserUIPreferencesChanged;
    }

    /// <summary>
    /// Called on the renderer's context each time the preferences change.
    /// </summary>
    protected virtual void OnUserUIPreferencesChanged()
    {
    }

    private void HandleUserUIPreferencesChanged() => InvokeAsync(OnUserUIPreferencesChanged);

    public void Dispose()
    {
        UserUIPreferences.Changed -= HandleUserUIPreferencesChanged;
    }
}
