/*
 * Layout component that keeps a drawer's open state, forces one extra render after the first
 * render, and holds a list of page entries, each naming a component type with an id, optional
 * title and parameters.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;
using Jalnovik.IxlaLix.Inputs;
using Jalnovik.IxlaLix.Pages.Resources;

namespace Jalnovik.IxlaLix.Pages;

public partial class SLayoutContinuousPages : SLayoutComponentBase
{

    [Inject]
    IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;

    private bool drawerOpen = true;

    private void DrawerToggle()
    {
        drawerOpen = !drawerOpen;
    }

    protected override void OnAfterRender(bool firstRender)
    {
        // Only the first render triggers a re-render; without this guard, every re-render would
        // request another, looping forever.
        if (firstRender)
        {
            StateHasChanged();
        }
    }

    public ICollection<DisplayPageComponent> DisplayPageComponents { get; }  = new List<DisplayPageComponent>();
}

public class DisplayPageComponent
{
    public string PageComponentId { get; init; }
    public string? PageComponentTitle { get; set; }
    public Type PageComponentType { get; set; }
    /// <summary>
    /// Keys ignore case, so setting "Title" and then "title" leaves a single entry holding the
    /// later value.
    /// </summary>
    public IDictionary<string, object?> ComponentParameters { get; } = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
}
