/*
 * Builds a single-column shell that centers the routed Body on a raised paper card. It uses the
 * same MudBlazor providers, cascading layout value, scroll-to-top button and right-to-left
 * handling as the management layout, but has no app bar or drawer. The whole container sits inside
 * ApplicationErrorBoundary, so when the boundary shows its error content, a full-height, centered
 * ApplicationErrorState with localized texts replaces the card. LayoutMaxWidth sets the width of
 * both the normal and the error container.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Localization;
using MudBlazor;
using IxlaLix.ExceptionHandling;
using Jalnovik.IxlaLix.Core;
using Jalnovik.IxlaLix.Display;
using Jalnovik.IxlaLix.Pages.Resources;
using System;

namespace Jalnovik.IxlaLix.Pages;

public class SLayoutSingleActionType1 : SLayoutComponentBase
{
	/// <summary>
	/// Supplies the error title, body and button label used only in ErrorContent.
	/// </summary>
	[Inject] IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;

	/// <summary>
	/// Defaults to Medium. The card is further capped at 500px, so with Medium the container can
	/// grow past 500px while the card stops there. A narrower value shrinks the card along with the
	/// container.
	/// </summary>
	[Parameter] public MaxWidth LayoutMaxWidth { get; set; } = MaxWidth.Medium;

	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
		// The providers come first so that MudBlazor dialogs, snackbars and popovers opened from
		// Body have a host.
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
		
		// Cascades this layout instance to all content below, so nested components can receive it
		// as a cascading parameter of this type.
		__Blazor.Jalnovik.IxlaLix.Pages.SLayoutSingleActionType1.TypeInference.CreateCascadingValue_0<SLayoutSingleActionType1>(__builder, 10, 11, this, 12, (RenderFragment)((RenderTreeBuilder __builder2) =>
		{
			__builder2.OpenComponent<MudScrollToTop>(13);
			// In right-to-left mode the button moves 16px in from the left edge with its right
			// offset unset; both cases use z-index 1200.
			__builder2.AddComponentParameter(14, "Style", UserUIPreferences.IsRTL ? "left: 16px; right: unset; z-index: 1200;" : "z-index: 1200;");
			__builder2.AddAttribute( 15, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder3) =>
	{
		__builder3.OpenComponent<MudFab>(16);
		__builder3.AddComponentParameter(17, "Color", Color.Primary);
		__builder3.AddComponentParameter(18, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7.41 15.41 12 10.83l4.59 4.58L18 14l-6-6-6 6z\"/>");
		__builder3.CloseComponent();
		}));
		__builder2.CloseComponent();
		__builder2.AddMarkupContent(19, "\n\n    ");
		__builder2.OpenComponent<MudRTLProvider>(20);
		__builder2.AddComponentParameter(21, "RightToLeft", UserUIPreferences.IsRTL);
		__builder2.AddAttribute(22, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder3) =>
	{
		// The boundary wraps the entire container, not just Body, so its error content takes over
		// the full viewport height instead of sitting inside the card.
		__builder3.OpenComponent<ApplicationErrorBoundary>(23);
		__builder3.AddAttribute(24, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder4) =>
		{
			
			// This component uses a MudContainer to host its content.
			
			__builder4.OpenComponent<MudContainer>(25);
			__builder4.AddComponentParameter(26, "MaxWidth", LayoutMaxWidth);
			__builder4.AddComponentParameter(27, "Class", "d-flex align-center");
			// The flex row with align-center and a height of 100vh centers the card vertically in
			// the viewport.
			__builder4.AddComponentParameter(28, "Style", "height: 100vh;");
			__builder4.AddAttribute(29, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder5) =>
			{
				__builder5.OpenElement(30, "div");
				// The wrapper spans the full container width, so the paper's 100% width resolves
				// against the container, up to its 500px cap.
				__builder5.AddAttribute(31, "class", "d-flex flex-column mud-width-full");
				__builder5.OpenComponent<MudPaper>(32);
				__builder5.AddComponentParameter(33, "Elevation", 25);
				__builder5.AddComponentParameter(34, "Class", "pa-8");
				__builder5.AddComponentParameter(35, "Width", "100%");
				__builder5.AddComponentParameter(36, "MaxWidth", "500px");
				__builder5.AddAttribute(37, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder6) =>
				{
					__builder6.AddContent(38, Body);
				}));
				__builder5.CloseComponent();
				__builder5.CloseElement();
			}));
			__builder4.CloseComponent();
		}));
		__builder3.AddAttribute(39, "ErrorContent", (RenderFragment<Exception>) ((exception) => (RenderTreeBuilder __builder4) =>
		{
			__builder4.OpenComponent<MudContainer>(40);
			__builder4.AddComponentParameter(41, "MaxWidth", LayoutMaxWidth);
			// The column flex with justify-center and a height of 100vh centers the error state
			// both horizontally and vertically.
			__builder4.AddComponentParameter(42, "Class", "d-flex flex-column d-flex align-center justify-center");
			__builder4.AddComponentParameter(43, "Style", "height: 100vh;");
			__builder4.AddAttribute(44, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder5) =>
			{
				__builder5.OpenComponent<ApplicationErrorState>(45);
				__builder5.AddComponentParameter(46, "Title", (string) Localizer[ApplicationResource.Application_Error_Title]);
				// Wrapping the localized body in MarkupString renders it as raw HTML, so the
				// resource string may contain markup.
				__builder5.AddComponentParameter(47, "Body", new MarkupString(Localizer[ApplicationResource.Application_Error_Body]));
				// This relative path resolves against the document's base address.
				__builder5.AddComponentParameter(48, "Image", "images/error.svg");
				__builder5.AddComponentParameter(49, "OnPrimaryButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnApplicationErrorPrimaryButtonClick()));
				__builder5.AddComponentParameter(50, "PrimaryButtonLabel", (string) Localizer[ApplicationResource.Application_Error_PrimaryButtonLabel]);
				__builder5.AddComponentParameter(51, "PrimaryButtonIcon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M12 5.69l5 4.5V18h-2v-6H9v6H7v-7.81l5-4.5M12 3L2 12h3v8h6v-6h2v6h6v-8h3L12 3z\"/>");
				__builder5.CloseComponent();
			}));
			__builder4.CloseComponent();
		}));
		// Stores the rendered boundary instance in AppErrorBoundary, so code outside the render
		// tree can reach it.
		__builder3.AddComponentReferenceCapture(52, (__value) => {
			AppErrorBoundary = (ApplicationErrorBoundary) __value;
		});
		__builder3.CloseComponent();
	}));
		__builder2.CloseComponent();
	}));
	}
}
