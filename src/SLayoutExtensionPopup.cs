/*
 * Builds the same MudBlazor shell as the main extension layout, but without a navigation drawer.
 * MudLayout's only child is the main content area, inside the providers, the cascading value, the
 * scroll-to-top button and the right-to-left provider. Body renders inside an
 * ApplicationErrorBoundary that replaces it with a localized, full-height error state on failure,
 * and the boundary instance is kept in AppErrorBoundary. Theme, dark mode, direction and content
 * width come from UserUIPreferences on each render.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using MudBlazor;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;
using Jalnovik.IxlaLix.Pages.Resources;

namespace Jalnovik.IxlaLix.Pages;

public class SLayoutExtensionPopup : SLayoutComponentBase
{
    /// <summary>
    /// Only the error content reads this localizer, so it is used only after the boundary has
    /// caught an exception.
    /// </summary>
    [Inject] IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudThemeProvider>(0);
        __builder.AddComponentParameter(1, "Theme", UserUIPreferences.CurrentAppTheme);
        __builder.AddComponentParameter(2, "IsDarkMode", UserUIPreferences.IsDarkTheme);
        __builder.CloseComponent();
        __builder.AddMarkupContent(3, "\n");
        __builder.OpenComponent<MudPopoverProvider>(4);
        __builder.CloseComponent();
        __builder.AddMarkupContent(5, "\n");
        __builder.OpenComponent<MudDialogProvider>(6);
        __builder.CloseComponent();
        __builder.AddMarkupContent(7, "\n");
        __builder.OpenComponent<MudSnackbarProvider>(8);
        __builder.CloseComponent();
        __builder.AddMarkupContent(9, "\n\n");
        // The cascaded type is SLayoutExtensionPopup, so a descendant must declare exactly this
        // type. A parameter typed as another layout class receives nothing from here.
        __builder.OpenComponent<CascadingValue<SLayoutExtensionPopup>>(10);
        __builder.AddComponentParameter(11, "Value", this);
        __builder.AddComponentParameter(12, "ChildContent", (RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<MudScrollToTop>(13);
            __builder2.AddComponentParameter(14, "Style", UserUIPreferences.IsRTL ? "left: 16px; right: unset; z-index: 1200;" : "z-index: 1200;");
            __builder2.AddAttribute(15, "ChildContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<MudFab>(16);
                __builder3.AddComponentParameter(17, "Color", Color.Primary);
                __builder3.AddComponentParameter(18, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7.41 15.41 12 10.83l4.59 4.58L18 14l-6-6-6 6z\"/>");
                __builder3.CloseComponent();
            }
                        ));
            __builder2.CloseComponent();
            __builder2.AddMarkupContent(19, "\n\n    ");
            __builder2.OpenComponent<MudRTLProvider>(20);
            // RightToLeft uses the same IsRTL flag as the scroll button style above, so both
            // switch together on the next render.
            __builder2.AddComponentParameter(21, "RightToLeft", UserUIPreferences.IsRTL);
            __builder2.AddAttribute(22, "ChildContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<MudLayout>(23);
                __builder3.AddAttribute(24, "ChildContent", (RenderFragment)((__builder4) =>
                {
                    // With no drawer, the main content is MudLayout's only child. Here pt-0 clears
                    // the top padding, where the main layout uses py-5 for both top and bottom.
                    __builder4.OpenComponent<MudMainContent>(25);
                    __builder4.AddComponentParameter(26, "Class", "pt-0");
                    __builder4.AddAttribute(27, "ChildContent", (RenderFragment)((__builder5) =>
                    {
                        // Sequence numbers here run lower than in the main layout because it has
                        // no drawer frames. They only need to be stable and ascending within this
                        // method.
                        __builder5.OpenComponent<ApplicationErrorBoundary>(28);
                        __builder5.AddAttribute(29, "ChildContent", (RenderFragment)((__builder6) =>
                        {
                            __builder6.AddContent(30, Body);
                        }
                                    ));
                        // On an exception, the container fills the viewport height (100vh) and
                        // centers the error state both horizontally and vertically, with its width
                        // capped by ContentMaxWidth.
                        __builder5.AddAttribute(31, "ErrorContent", (RenderFragment<Exception>)((exception) => (__builder6) =>
                        {
                            __builder6.OpenComponent<MudContainer>(32);
                            __builder6.AddComponentParameter(33, "MaxWidth", UserUIPreferences.ContentMaxWidth);
                            __builder6.AddComponentParameter(34, "Class", "d-flex flex-column d-flex align-center justify-center");
                            __builder6.AddComponentParameter(35, "Style", "height: 100vh;");
                            __builder6.AddAttribute(36, "ChildContent", (RenderFragment)((__builder7) =>
                            {
                                __builder7.OpenComponent<ApplicationErrorState>(37);
                                __builder7.AddComponentParameter(38, "Title", (string?)Localizer[ApplicationResource.Application_Error_Title]);
                                __builder7.AddComponentParameter(39, "Body", new MarkupString(Localizer[ApplicationResource.Application_Error_Body]));
                                __builder7.AddComponentParameter(40, "Image", "images/error.svg");
                                // The lambda calls the inherited handler with no arguments, so the
                                // click's MouseEventArgs is not passed on.
                                __builder7.AddComponentParameter(41, "OnPrimaryButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnApplicationErrorPrimaryButtonClick()));
                                __builder7.AddComponentParameter(42, "PrimaryButtonLabel", (string?)Localizer[ApplicationResource.Application_Error_PrimaryButtonLabel]);
                                __builder7.AddComponentParameter(43, "PrimaryButtonIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M12 5.69l5 4.5V18h-2v-6H9v6H7v-7.81l5-4.5M12 3L2 12h3v8h6v-6h2v6h6v-8h3L12 3z\"/>");
                                __builder7.AddComponentParameter(44, "DiagnosticInfo", exception.ToString());
                                __builder7.CloseComponent();
                            }
                                        ));
                            __builder6.CloseComponent();
                        }
                                    )
                                            );
                        __builder5.AddComponentReferenceCapture(45, (__value) =>
                        {
                            AppErrorBoundary = (ApplicationErrorBoundary)__value;
                        }
                                    );
                        __builder5.CloseComponent();
                    }
                                ));
                    __builder4.CloseComponent();
                }
                            ));
                __builder3.CloseComponent();
            }
                        ));
            __builder2.CloseComponent();
        }
                ));
        __builder.CloseComponent();
    }
}
