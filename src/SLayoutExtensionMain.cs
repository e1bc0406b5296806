/*
 * Builds the main application shell on MudBlazor, with theme, popover, dialog and snackbar
 * providers at the root. A cascading value exposes this layout to descendants and wraps a
 * scroll-to-top button and a right-to-left provider. Inside that is a MudLayout with a permanently
 * open drawer, which shows the title and navigation content from LayoutService, beside the main
 * content area. Body renders inside an ApplicationErrorBoundary that swaps in a localized error
 * state on failure. A reference capture keeps that boundary in AppErrorBoundary.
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

public class SLayoutExtensionMain : SLayoutComponentBase
{
    /// <summary>
    /// Dependency injection sets this before the first render. The null! initializer only silences
    /// the nullable warning, so a constructor that read it would see null.
    /// </summary>
    [Inject] IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudThemeProvider>(0);
        // The theme and the dark-mode flag are read on each render, so a change in
        // UserUIPreferences takes effect only when this layout renders again.
        __builder.AddComponentParameter(1, "Theme", UserUIPreferences.CurrentAppTheme);
        __builder.AddComponentParameter(2, "IsDarkMode", UserUIPreferences.IsDarkTheme);
        __builder.CloseComponent();
        __builder.AddMarkupContent(3, "\n");
        // MudBlazor popovers, dialogs and snackbars are displayed through these providers.
        // Removing one stops that kind of element from appearing.
        __builder.OpenComponent<MudPopoverProvider>(4);
        __builder.CloseComponent();
        __builder.AddMarkupContent(5, "\n");
        __builder.OpenComponent<MudDialogProvider>(6);
        __builder.CloseComponent();
        __builder.AddMarkupContent(7, "\n");
        __builder.OpenComponent<MudSnackbarProvider>(8);
        __builder.CloseComponent();
        __builder.AddMarkupContent(9, "\n\n");
        // This passes the layout instance down the tree. A descendant that declares a
        // [CascadingParameter] of type SLayoutExtensionMain receives it and can call back into the
        // layout.
        __builder.OpenComponent<CascadingValue<SLayoutExtensionMain>>(10);
        __builder.AddComponentParameter(11, "Value", this);
        __builder.AddComponentParameter(12, "ChildContent", (RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<MudScrollToTop>(13);
            // With IsRTL true, the style becomes "left: 16px; right: unset; z-index: 1200;", so
            // only the left offset positions the button. Otherwise only the z-index is set.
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
            __builder2.AddComponentParameter(21, "RightToLeft", UserUIPreferences.IsRTL);
            __builder2.AddAttribute(22, "ChildContent", (RenderFragment)((__builder3) =>
            {
                __builder3.OpenComponent<MudLayout>(23);
                __builder3.AddAttribute(24, "ChildContent", (RenderFragment)((__builder4) =>
                {
                    __builder4.OpenComponent<MudDrawer>(25);
                    // Open is a constant true with no change callback bound, so this layout never
                    // closes the drawer.
                    __builder4.AddComponentParameter(26, "Open", true);
                    __builder4.AddAttribute(27, "ChildContent", (RenderFragment)((__builder5) =>
                    {
                        __builder5.OpenComponent<MudDrawerHeader>(28);
                        __builder5.AddAttribute(29, "ChildContent", (RenderFragment)((__builder6) =>
                        {
                            __builder6.OpenComponent<MudText>(30);
                            __builder6.AddComponentParameter(31, "Typo", Typo.h3);
                            __builder6.AddAttribute(32, "ChildContent", (RenderFragment)((__builder7) =>
                            {
                                // The title, like the NavMenuContent fragment below, is read from
                                // LayoutService.LayoutInfo at render time. Changes there appear
                                // only after this layout re-renders.
                                __builder7.AddContent(33, LayoutService.LayoutInfo.ApplicationTitle);
                            }
                                        ));
                            __builder6.CloseComponent();
                        }
                                    ));
                        __builder5.CloseComponent();
                        __builder5.AddMarkupContent(34, "\n                ");
                        __builder5.AddContent(35, LayoutService.LayoutInfo.NavMenuContent);
                    }
                                ));
                    __builder4.CloseComponent();
                    __builder4.AddMarkupContent(36, "\n            ");
                    __builder4.OpenComponent<MudMainContent>(37);
                    __builder4.AddComponentParameter(38, "Class", "py-5");
                    __builder4.AddAttribute(39, "ChildContent", (RenderFragment)((__builder5) =>
                    {
                        // The boundary wraps only the main content. An exception thrown while
                        // rendering Body is caught here, and the drawer with the title and
                        // navigation stays visible.
                        __builder5.OpenComponent<ApplicationErrorBoundary>(40);
                        __builder5.AddAttribute(41, "ChildContent", (RenderFragment)((__builder6) =>
                        {
                            __builder6.AddContent(42, Body);
                        }
                                    ));
                        // ErrorContent receives the caught exception and renders the error state
                        // in place of Body.
                        __builder5.AddAttribute(43, "ErrorContent", (RenderFragment<Exception>)((exception) => (__builder6) =>
                        {
                            __builder6.OpenComponent<MudContainer>(44);
                            __builder6.AddComponentParameter(45, "MaxWidth", UserUIPreferences.ContentMaxWidth);
                            __builder6.AddComponentParameter(46, "Class", "d-flex flex-column d-flex align-center justify-center");
                            __builder6.AddComponentParameter(47, "Style", "height: 100vh;");
                            __builder6.AddAttribute(48, "ChildContent", (RenderFragment)((__builder7) =>
                            {
                                __builder7.OpenComponent<ApplicationErrorState>(49);
                                // The localized values are converted to plain strings. The body
                                // text is wrapped in MarkupString, so any HTML in that resource is
                                // rendered as markup and not escaped.
                                __builder7.AddComponentParameter(50, "Title", (string?)Localizer[ApplicationResource.Application_Error_Title]);
                                __builder7.AddComponentParameter(51, "Body", new MarkupString(Localizer[ApplicationResource.Application_Error_Body]));
                                __builder7.AddComponentParameter(52, "Image", "images/error.svg");
                                // Passing this as the receiver makes the layout re-render after
                                // the handler completes.
                                __builder7.AddComponentParameter(53, "OnPrimaryButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnApplicationErrorPrimaryButtonClick()));
                                __builder7.AddComponentParameter(54, "PrimaryButtonLabel", (string?)Localizer[ApplicationResource.Application_Error_PrimaryButtonLabel]);
                                __builder7.AddComponentParameter(55, "PrimaryButtonIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M12 5.69l5 4.5V18h-2v-6H9v6H7v-7.81l5-4.5M12 3L2 12h3v8h6v-6h2v6h6v-8h3L12 3z\"/>");
                                // Exception.ToString gives the type, message, any inner exceptions
                                // and the stack trace.
                                __builder7.AddComponentParameter(56, "DiagnosticInfo", exception.ToString());
                                __builder7.CloseComponent();
                            }
                                        ));
                            __builder6.CloseComponent();
                        }
                                    )
                                            );
                        // The capture runs when the boundary instance is created and stores it in
                        // AppErrorBoundary. Code that reads that member before this render has no
                        // instance to rely on.
                        __builder5.AddComponentReferenceCapture(57, (__value) =>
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
