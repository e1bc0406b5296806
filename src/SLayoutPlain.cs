/*
 * Builds a minimal MudBlazor shell with no MudLayout, drawer or main-content wrapper. It has
 * theme, dialog, snackbar and popover providers, a cascading value that exposes this layout, a
 * scroll-to-top button, and a right-to-left provider that holds the error boundary around Body
 * directly. No localizer is injected, and the error state is rendered without a sizing container.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;

namespace Jalnovik.IxlaLix.Pages;

public class SLayoutPlain : SLayoutComponentBase
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenComponent<MudThemeProvider>(0);
        __builder.AddComponentParameter(1, "Theme", UserUIPreferences.CurrentAppTheme);
        __builder.AddComponentParameter(2, "IsDarkMode", UserUIPreferences.IsDarkTheme);
        __builder.CloseComponent();
        __builder.AddMarkupContent(3, "\n");
        __builder.OpenComponent<MudDialogProvider>(4);
        __builder.CloseComponent();
        __builder.AddMarkupContent(5, "\n");
        __builder.OpenComponent<MudSnackbarProvider>(6);
        __builder.CloseComponent();
        __builder.AddMarkupContent(7, "\n");
        __builder.OpenComponent<MudPopoverProvider>(8);
        __builder.CloseComponent();
        __builder.AddMarkupContent(9, "\n\n");
        // Descendants receive this instance only through a cascading parameter typed exactly as
        // SLayoutPlain.
        __builder.OpenComponent<CascadingValue<SLayoutPlain>>(10);
        __builder.AddComponentParameter(11, "Value", this);
        __builder.AddComponentParameter(12, "ChildContent", (RenderFragment)((__builder2) =>
        {
            __builder2.OpenComponent<MudScrollToTop>(13);
            // In right-to-left mode the button is pinned 16px from the left with right unset. In
            // both directions its z-index is 1200.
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
                // The boundary sits directly inside the RTL provider. On an exception, the error
                // state replaces everything this layout renders except the providers and the
                // scroll button.
                __builder3.OpenComponent<ApplicationErrorBoundary>(23);
                __builder3.AddAttribute(24, "ChildContent", (RenderFragment)((__builder4) =>
                {
                    __builder4.AddContent(25, Body);
                }
                            ));
                // The error state is rendered bare, without the full-height centered container the
                // extension layouts use, so this layout gives it no height or alignment.
                __builder3.AddAttribute(26, "ErrorContent", (RenderFragment<Exception>)((exception) => (__builder4) =>
                {
                    __builder4.OpenComponent<ApplicationErrorState>(27);
                    __builder4.AddComponentParameter(28, "Title", "Error");
                    __builder4.AddComponentParameter(29, "Body", new MarkupString("Error Body"));
                    __builder4.AddComponentParameter(30, "Image", "images/error.svg");
                    // The handler is passed as a method group, and the factory picks the overload
                    // that matches its signature. With this as the receiver, the layout re-renders
                    // after the handler runs.
                    __builder4.AddComponentParameter(31, "OnPrimaryButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnApplicationErrorPrimaryButtonClick));
                    __builder4.AddComponentParameter(32, "PrimaryButtonLabel", "PrimaryButtonLabel");
                    __builder4.AddComponentParameter(33, "PrimaryButtonIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M12 5.69l5 4.5V18h-2v-6H9v6H7v-7.81l5-4.5M12 3L2 12h3v8h6v-6h2v6h6v-8h3L12 3z\"/>");
                    __builder4.AddComponentParameter(34, "DiagnosticInfo", exception.ToString());
                    __builder4.CloseComponent();
                }
                            )
                                    );
                // The capture stores the boundary in AppErrorBoundary when it is created. The cast
                // matches the component type opened at sequence 23.
                __builder3.AddComponentReferenceCapture(35, (__value) =>
                {
                    AppErrorBoundary = (ApplicationErrorBoundary)__value;
                }
                            );
                __builder3.CloseComponent();
            }
                        ));
            __builder2.CloseComponent();
        }
                ));
        __builder.CloseComponent();
    }
}
