/*
 * Code-behind for a layout that adds an injected application-resource localizer and a MudBlazor
 * maximum-width parameter, defaulting to extra-extra-large.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;

using MudBlazor;

using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Pages.Resources;
using Jalnovik.IxlaLix.Display;


namespace Jalnovik.IxlaLix.Pages;

public partial class SLayoutSingleActionType2 : SLayoutComponentBase
{
    /// <summary>
    /// Set by dependency injection after construction, so it is null inside the constructor.
    /// </summary>
    [Inject]
    private IStringLocalizer<ApplicationResource> Localizer { get; set; }

    [Parameter]
    public MaxWidth LayoutMaxWidth { get; set; } = MaxWidth.ExtraExtraLarge;

}
