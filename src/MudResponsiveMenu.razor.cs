/*
 * Renders the responsive menu by hand with a RenderTreeBuilder: a breakpoint provider wired to
 * OnBreakpointChanged, then two MudHidden blocks whose breakpoints are complementary, so exactly
 * one layout shows at any screen size. The large-screen block renders LargeScreenContent directly,
 * while the mobile block renders only an activator that calls OpenMobileDialogAsync, so the mobile
 * content appears solely inside the dialog.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Jalnovik.IxlaLix.Pages
{
    public partial class MudResponsiveMenu
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // Sequence numbers are fixed literals, unique within each builder, so Blazor's diff
            // can match frames between renders.
            builder.OpenComponent<MudBreakpointProvider>(0);
            builder.AddComponentParameter(1, "OnBreakpointChanged", EventCallback.Factory.Create<Breakpoint>(this, OnBreakpointChanged));
            builder.CloseComponent();
            builder.AddMarkupContent(2, "\n\n\n");

            // MudHidden hides its content at the given breakpoint, so hiding at Xs shows
            // LargeScreenContent from Sm upward.
            builder.OpenComponent<MudHidden>(3);
            builder.AddComponentParameter(4, "Breakpoint", Breakpoint.Xs);
            builder.AddAttribute(5, "ChildContent", (RenderFragment)(content =>
            {
                content.AddContent(6, LargeScreenContent);
            }));
            builder.CloseComponent();
            builder.AddMarkupContent(7, "\n\n\n");

            // Hidden at SmAndUp, this block is visible only on extra-small screens.
            builder.OpenComponent<MudHidden>(8);
            builder.AddComponentParameter(9, "Breakpoint", Breakpoint.SmAndUp);
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(content =>
            {
                // A caller's custom activator wins over both built-in buttons; otherwise
                // UseIconButton picks an icon-only button or a button showing MobileIcon beside
                // Label.
                if (CustomMobileScreenActivator != null)
                {
                    content.AddContent(11, CustomMobileScreenActivator);
                }
                else if (UseIconButton)
                {
                    content.OpenComponent<MudIconButton>(12);
                    content.AddComponentParameter(13, "Icon", MobileIcon);
                    content.AddComponentParameter(14, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenMobileDialogAsync));
                    content.AddComponentParameter(15, "Color", Color.Inherit);
                    content.CloseComponent();
                }
                else
                {
                    content.OpenComponent<MudButton>(16);
                    content.AddComponentParameter(17, "StartIcon", MobileIcon);
                    content.AddComponentParameter(18, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OpenMobileDialogAsync));
                    content.AddComponentParameter(19, "Color", Color.Inherit);
                    content.AddAttribute(20, "ChildContent", (RenderFragment)(label =>
                    {
                        label.AddContent(21, Label);
                    }));
                    content.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
