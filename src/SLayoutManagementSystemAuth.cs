/*
 * Builds the page shell for the management area in code rather than markup. MudBlazor's theme,
 * dialog, snackbar and popover providers come first. A cascading value carrying this layout then
 * wraps a scroll-to-top button and a right-to-left provider around the app bar, the side drawer
 * and the main content. The menu button and the drawer's two-way Open binding both write
 * EnableSidebar, so when one changes it the other follows on the next render. Titles, paths,
 * breadcrumbs and the nav menu come from LayoutService.LayoutInfo, while theme, direction, width
 * and font scale come from UserUIPreferences. The routed Body renders inside
 * ApplicationErrorBoundary, whose fallback shows a localized error state.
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

public class SLayoutManagementSystemAuth : SLayoutComponentBase
{
	/// <summary>
	/// Supplies the error title, body and button label used only in the boundary's ErrorContent.
	/// </summary>
	[Inject] IStringLocalizer<ApplicationResource> Localizer { get; set; } = null!;

	/// <summary>
	/// Starts true, so the drawer is open on first render; ToggleSidebar and the drawer's
	/// OpenChanged callback are the only writers here.
	/// </summary>
	protected bool EnableSidebar { get; set; } = true;

	protected override void OnInitialized()
	{
		base.OnInitialized();
	}

	/// <summary>
	/// Flipping the flag is enough: the click callback is created with this as receiver, so the
	/// component re-renders afterwards and hands the new value to MudDrawer's Open.
	/// </summary>
	void ToggleSidebar() => EnableSidebar = !EnableSidebar;

	/// <summary>
	/// The renderer matches frames between renders by their sequence numbers, so each number must
	/// stay unique and tied to its position. When editing, add new numbers rather than renumbering
	/// existing ones.
	/// </summary>
	protected override void BuildRenderTree(RenderTreeBuilder __builder)
	{
		// The four providers are rendered once at the top because MudBlazor's themed components,
		// dialogs, snackbars and popovers need them present in the tree.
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

		// Cascades this layout instance to everything below it, so nested components can receive
		// it as a cascading parameter of this type.
		__Blazor.Jalnovik.IxlaLix.Pages.SLayoutManagementSystemAuth.TypeInference.CreateCascadingValue_0<SLayoutManagementSystemAuth>(__builder, 10, 11, this, 12, (RenderFragment)((RenderTreeBuilder __builder2) =>
		{
			__builder2.OpenComponent<MudScrollToTop>(13);
			// In right-to-left mode the button moves 16px in from the left edge and its right
			// offset is unset. Both cases raise it to z-index 1200.
			__builder2.AddComponentParameter(14, "Style", UserUIPreferences.IsRTL ? "left: 16px; right: unset; z-index: 1200;" : "z-index: 1200;");
			__builder2.AddAttribute( 15, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder3) =>
	{
		__builder3.OpenComponent<MudFab>(16);
		__builder3.AddComponentParameter(17, "Color", Color.Primary);
		__builder3.AddComponentParameter(18, "StartIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M7.41 15.41 12 10.83l4.59 4.58L18 14l-6-6-6 6z\"/>");
		__builder3.CloseComponent();
		}));
		__builder2.CloseComponent();
		__builder2.AddMarkupContent(19, "\n\n        ");
		__builder2.OpenComponent<MudRTLProvider>(20);
		__builder2.AddComponentParameter(21, "RightToLeft", UserUIPreferences.IsRTL);
		
		// Layout goes here
		
		__builder2.AddAttribute(22, "ChildContent", (RenderFragment)((RenderTreeBuilder __builder3) =>
	{
		__builder3.OpenComponent<MudLayout>(23);
		__builder3.AddAttribute(24, "ChildContent", (RenderFragment) ( (__builder4) =>
		{
			__builder4.OpenComponent<MudAppBar>(25);
			// Dense comes from the current theme, so switching themes can change the bar height.
			__builder4.AddComponentParameter(26, "Dense", UserUIPreferences.CurrentAppTheme.ElementDense);
			__builder4.AddAttribute(27, "ChildContent", (RenderFragment)((__builder5) =>
			{
				__builder5.OpenComponent<MudIconButton>(28);
				__builder5.AddComponentParameter(29, "Icon", "<path d=\"M0 0h24v24H0V0z\" fill=\"none\"/><path d=\"M3 18h18v-2H3v2zm0-5h18v-2H3v2zm0-7v2h18V6H3z\"/>");
				__builder5.AddComponentParameter(30, "Color", Color.Inherit);
				__builder5.AddComponentParameter(31, "Edge", Edge.Start);
				__builder5.AddComponentParameter(32, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, ToggleSidebar));
				__builder5.CloseComponent();
				__builder5.AddMarkupContent(33, "\n                ");
				// MudHidden hides its content at the given breakpoint and wider, so this spacer
				// exists only below md. On a small screen the logo link then sits between two
				// spacers and is centered. From md up it stays next to the menu button.
				__builder5.OpenComponent<MudHidden>(34);
				__builder5.AddComponentParameter(35, "Breakpoint", Breakpoint.MdAndUp);
				__builder5.AddAttribute(36, "ChildContent", (RenderFragment)((__builder6) =>
				{
					__builder6.OpenComponent<MudSpacer>(37);
					__builder6.CloseComponent();
				}));
				__builder5.CloseComponent();
				__builder5.AddMarkupContent(38, "\n\n                ");
				__builder5.OpenComponent<MudLink>(39);
				__builder5.AddComponentParameter(40, "Href", LayoutService.LayoutInfo.HomePath);
				__builder5.AddComponentParameter(41, "Color", Color.Inherit);
				__builder5.AddComponentParameter(42, "Underline", Underline.None);
				__builder5.AddComponentParameter(43, "Class", "d-flex align-center");
				__builder5.AddAttribute(44, "ChildContent", (RenderFragment)((__builder6) =>
				{
					__builder6.OpenComponent<MudIcon>(45);
					__builder6.AddComponentParameter(46, "Icon", Jalnovik.Assets.UN.Icons.UNEmblem);
					__builder6.AddComponentParameter(47, "Size", Size.Large);
					__builder6.CloseComponent();
					__builder6.AddMarkupContent(48, "\n                    ");
					// The application title is hidden on small screens and below, leaving only the
					// icon inside the link.
					__builder6.OpenComponent<MudHidden>(49);
					__builder6.AddComponentParameter(50, "Breakpoint", Breakpoint.SmAndDown);
					__builder6.AddAttribute(51, "ChildContent", (RenderFragment)((__builder7) =>
					{
						__builder7.OpenComponent<MudText>(52);
						__builder7.AddComponentParameter(53, "Class", "mx-4");
						__builder7.AddAttribute(54, "ChildContent", (RenderFragment)((__builder8) =>
						{
							__builder8.AddContent(55, LayoutService.LayoutInfo.ApplicationTitle);
						}));
						__builder7.CloseComponent();
					}));
					__builder6.CloseComponent();
				}));
				__builder5.CloseComponent();
				__builder5.AddMarkupContent(56, "\n\n                ");
				__builder5.OpenComponent<MudSpacer>(57);
				__builder5.CloseComponent();
				__builder5.AddMarkupContent(58, "\n\n                ");
				__builder5.OpenComponent<MudStack>(59);
				__builder5.AddComponentParameter(60, "Row", true);
				__builder5.AddAttribute(61, "ChildContent", (RenderFragment)((__builder6) =>
				{
					// Quick settings and notifications disappear on extra-small screens, while
					// AuthMenu, outside this MudHidden, is always shown. Both menus that take
					// SettingsURL receive the same SettingsPath.
					__builder6.OpenComponent<MudHidden>(62);
					__builder6.AddComponentParameter(63, "Breakpoint", Breakpoint.Xs);
					__builder6.AddAttribute(64, "ChildContent", (RenderFragment)((__builder7) =>
					{
						__builder7.OpenComponent<QuickSettingsMenu>(65);
						__builder7.AddComponentParameter(66, "SettingsURL", LayoutService.LayoutInfo.SettingsPath);
						__builder7.CloseComponent();
						__builder7.AddMarkupContent(67, "\n                        ");
						__builder7.OpenComponent<NotificationMenu>(68);
						__builder7.CloseComponent();
					}));
					__builder6.CloseComponent();
					__builder6.AddMarkupContent(69, "\n                    ");
					__builder6.OpenComponent<AuthMenu>(70);
					__builder6.AddComponentParameter(71, "SettingsURL", LayoutService.LayoutInfo.SettingsPath);
					__builder6.CloseComponent();
				}));
				__builder5.CloseComponent();
			}));
			__builder4.CloseComponent();
			__builder4.AddMarkupContent(72, "\n\n                ");
			// ClipMode Always keeps the drawer under the app bar instead of covering it.
			__builder4.OpenComponent<MudDrawer>(73);
			__builder4.AddComponentParameter(74, "ClipMode", DrawerClipMode.Always);
			__builder4.AddComponentParameter(75, "Open", EnableSidebar);
			// This is a two-way binding. When the drawer changes its own open state, the value is
			// written back to EnableSidebar, so the menu button's next toggle starts from the
			// drawer's actual state.
			__builder4.AddComponentParameter(76, "OpenChanged", EventCallback.Factory.Create<bool>(this, EventCallback.Factory.CreateInferred<bool>(this, __value => EnableSidebar = __value, EnableSidebar)));
			__builder4.AddAttribute(77, "ChildContent", (RenderFragment)((__builder5) =>
			{
				__builder5.AddContent(78, LayoutService.LayoutInfo.NavMenuContent);
			}));
			__builder4.CloseComponent();
			__builder4.AddMarkupContent(79, "\n\n                ");
			__builder4.OpenElement(80, "div");
			__builder4.AddAttribute(81, "class", "content-scope");
			__builder4.OpenComponent<MudMainContent>(82);
			__builder4.AddComponentParameter(83, "Class", "pb-15");
			__builder4.AddAttribute(84, "ChildContent", (RenderFragment)((__builder5) =>
			{
				__builder5.OpenComponent<MudContainer>(85);
				__builder5.AddComponentParameter(86, "MaxWidth", UserUIPreferences.ContentMaxWidth);
				__builder5.AddAttribute(87, "ChildContent", (RenderFragment)((__builder6) =>
				{
					
					// Breadcrumbs
					if (LayoutService.LayoutInfo.BreadCrumbItems.Count > 1)
					{
						// Breadcrumbs appear only with two or more items. A list with one entry or
						// none renders nothing here, so a single crumb never shows on its own.
						__builder6.OpenComponent<MudBreadcrumbs>(88);
						__builder6.AddComponentParameter(89, "Class", "px-0");
						__builder6.AddComponentParameter(90, "Items", LayoutService.LayoutInfo.BreadCrumbItems);
						__builder6.CloseComponent();
					}
					
					// Content goes in here.
					
					{
						// When the boundary switches to ErrorContent, only this content area
						// changes; the app bar and drawer stay in place.
						__builder6.OpenComponent<ApplicationErrorBoundary>(91);
						
							__builder6.AddAttribute(92, "ChildContent", (RenderFragment)((__builder7) =>
							{
								__builder7.AddContent(93, Body);
							}));
							
							__builder6.AddAttribute(94, "ErrorContent", (RenderFragment<Exception>)((exception) => (__builder7) =>
							{
								__builder7.OpenComponent<ApplicationErrorState>(95);
								__builder7.AddComponentParameter(96, "Title", (string) Localizer[ApplicationResource.Application_Error_Title]);
								// Casting the localized body to MarkupString renders it as raw
								// HTML rather than encoded text, so the resource string may carry
								// markup.
								__builder7.AddComponentParameter(97, "Body", (MarkupString) (string) Localizer[ApplicationResource.Application_Error_Body]);
								__builder7.AddComponentParameter(98, "Image", "/images/error.svg");
								__builder7.AddComponentParameter(99, "PrimaryButtonLabel", (string) Localizer[ApplicationResource.Application_Error_PrimaryButtonLabel]);
								__builder7.AddComponentParameter(100, "PrimaryButtonIcon", "<path d=\"M0 0h24v24H0z\" fill=\"none\"/><path d=\"M10 20v-6h4v6h5v-8h3L12 3 2 12h3v8z\"/>");
								__builder7.AddComponentParameter(101, "OnPrimaryButtonClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => OnApplicationErrorPrimaryButtonClick()));
								// The exception's full ToString text, including type, message and
								// stack trace, goes to the error state as DiagnosticInfo.
								__builder7.AddComponentParameter(102, "DiagnosticInfo", exception.ToString());
								__builder7.CloseComponent();
							}));
							
							// Runs when the boundary instance is rendered and stores it in
							// AppErrorBoundary, so code outside the render tree can reach that
							// same instance.
							__builder6.AddComponentReferenceCapture(103, (__value) => {
								AppErrorBoundary = (ApplicationErrorBoundary) __value;
							});
						
						__builder6.CloseComponent();
					}
					
					// Content ends.
				}));
				__builder5.CloseComponent();
			}));
			__builder4.CloseComponent();
			__builder4.CloseElement();
			__builder4.AddMarkupContent(104, "\n\n                ");
			__builder4.OpenElement(105, "style");
			// The typography CSS is rebuilt from the current theme and ContentFontScale on every
			// render and written unencoded into a style element. A scale change therefore takes
			// effect once the layout re-renders.
			__builder4.AddContent(106, (MarkupString) UserUIPreferences.CurrentAppTheme.BuildContentTypographyCss(UserUIPreferences.ContentFontScale));
			__builder4.CloseElement();
		}));
		__builder3.CloseComponent();
	}));
		__builder2.CloseComponent();
	}));
		__builder.AddMarkupContent(107, "\n\n");
		// Blazor's client script reveals the element with id blazor-error-ui when an unhandled
		// error escapes the error boundaries. Its reload and dismiss links are found by their
		// class names.
		__builder.AddMarkupContent(108, "<div id=\"blazor-error-ui\">\n    An unhandled error has occurred.\n    <a href class=\"reload\">Reload</a>\n    <a class=\"dismiss\">ðŸ—™</a></div>");
	}
}
