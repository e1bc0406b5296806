/*
 * Adds to the shared layout base a localizer for application resource strings, which Blazor
 * injects when creating the component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Localization;
using MudBlazor;
using Jalnovik.IxlaLix.Pages.Resources;
using SCore = Jalnovik.IxlaLix.Core;

namespace Jalnovik.IxlaLix.Pages;

public partial class SLayoutAuthentication : SCore.SLayoutComponentBase
{
    /// <summary>
    /// The null-forgiving default only silences nullable warnings until injection assigns it.
    /// </summary>
    [Inject] private IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;
}
