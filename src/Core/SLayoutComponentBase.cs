using IxlaLix.ExceptionHandling;
using Microsoft.AspNetCore.Components;

namespace Jalnovik.IxlaLix.Core;

/// <summary>
/// Base of the page layouts: the user's preferences, the layout information, and the way back
/// home from the error screen. The layout re-renders whenever the preferences change.
/// </summary>
public abstract class SLayoutComponentBase : LayoutComponentBase, IDisposable
{
    [Inject] protected UserUIPreferences UserUIPreferences { get; set; } = null!;

    [Inject] protected LayoutService LayoutService { get; set; } = null!;

    [Inject] protected NavigationManager NavigationManager { get; set; } = null!;

    /// <summary>
    /// The error boundary around the layout's body, captured when it renders.
    /// </summary>
    protected ApplicationErrorBoundary? AppErrorBoundary { get; set; }

    protected override void OnInitialized()
    {
        UserUIPreferences.Changed += OnUserUIPreferencesChanged;
    }

    /// <summary>
    /// The error screen's button: leaves the error state and goes to the home page.
    /// </summary>
    protected void OnApplicationErrorPrimaryButtonClick()
    {
        AppErrorBoundary?.Recover();
        NavigationManager.NavigateTo(LayoutService.LayoutInfo.HomePath);
    }

    private void OnUserUIPreferencesChanged() => InvokeAsync(StateHasChanged);

    public void Dispose()
    {
        UserUIPreferences.Changed -= OnUserUIPreferencesChanged;
    }
}
