using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using MudBlazor;
using MudBlazor.Utilities;
using Jalnovik.Assets.UN;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;
using Jalnovik.IxlaLix.Pages.Resources;


namespace Jalnovik.IxlaLix.Pages;

public partial class SLayoutManagementSystem : SLayoutComponentBase
{
    /// <summary>
    /// Toggles if the application side bar (menu) is enabled. The menu itself is defined by the `NavMenuContent`
    /// of the layout info. 
    /// </summary>
    protected bool EnableSidebar { get; set; } = true;
    
    protected override void OnInitialized()
    {
        base.OnInitialized();
    }
    
    /// <summary>
    /// Flips the drawer from the app bar's menu button. The drawer can also close itself, which
    /// writes back through OpenChanged, so this toggle always starts from the drawer's current
    /// state.
    /// </summary>
    private void ToggleSidebar()
    {
        EnableSidebar = !EnableSidebar;
    }

    /// <summary>
    /// Supplies the error title, body and button label shown when the error boundary catches a page
    /// exception.
    /// </summary>
    [Inject]
    private Microsoft.Extensions.Localization.IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;
}
