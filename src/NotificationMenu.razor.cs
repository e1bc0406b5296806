/*
 * Builds the notification dropdown as a MudMenu whose trigger is an inline SVG icon. When the list
 * is empty, the menu holds one disabled item with a fallback message. Otherwise it lists up to
 * five notifications, each clickable to mark it read, followed by a divider and a link to the full
 * notifications page. Unread messages are wrapped in a strong element, so the read state set by
 * MarkAsRead decides their styling on the next render.
 */
using System.Linq;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;

namespace Jalnovik.IxlaLix.Pages
{
    public partial class NotificationMenu
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<MudMenu>(0);
            builder.AddComponentParameter(1, "Icon", "<path d=\"M12 22c1.1 0 2-.9 2-2h-4c0 1.1.89 2 2 2zm6-6v-5c0-3.07-1.64-5.64-4.5-6.32V4c0-.83-.67-1.5-1.5-1.5s-1.5.67-1.5 1.5v.68C7.63 5.36 6 7.92 6 11v5l-2 2v1h16v-1l-2-2z\"/>");
            builder.AddComponentParameter(2, "AriaLabel", "Open notifications");
            builder.AddComponentParameter(3, "Color", Color.Inherit);
            // Anchoring at the icon's bottom-right and transforming from the top-right makes the
            // dropdown open downward, aligned to the icon's right edge.
            builder.AddComponentParameter(4, "AnchorOrigin", Origin.BottomRight);
            builder.AddComponentParameter(5, "TransformOrigin", Origin.TopRight);
            // Density follows the current app theme setting rather than a component parameter.
            builder.AddComponentParameter(6, "Dense", UserUIPreferences.CurrentAppTheme.ElementDense);
            builder.AddAttribute(7, "ChildContent", (RenderFragment)(menu =>
            {
                // The fallback appears only for an empty list; a list where every item is read
                // still shows those items, in plain text.
                if (Notifications.Count == 0)
                {
                    menu.OpenComponent<MudMenuItem>(8);
                    menu.AddComponentParameter(9, "Disabled", true);
                    menu.AddAttribute(10, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudText>(11);
                        item.AddComponentParameter(12, "Typo", Typo.body2);
                        item.AddComponentParameter(13, "Color", Color.Secondary);
                        item.AddAttribute(14, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(15, "\n                No new notifications\n            ");
                        }));
                        item.CloseComponent();
                    }));
                    menu.CloseComponent();
                }
                else
                {
                    // Take(5) keeps list order and caps the visible items: with the four sample
                    // items all four show, while a list of seven would show only its first five.
                    foreach (var notification in Notifications.Take(5))
                    {
                        menu.OpenComponent<MudMenuItem>(16);
                        // Each foreach iteration has its own notification variable, so every
                        // lambda marks the item it was built for rather than the last one in the
                        // loop.
                        menu.AddComponentParameter(17, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => MarkAsRead(notification)));
                        menu.AddAttribute(18, "ChildContent", (RenderFragment)(item =>
                        {
                            item.OpenComponent<MudText>(19);
                            item.AddComponentParameter(20, "Typo", Typo.body2);
                            item.AddAttribute(21, "ChildContent", (RenderFragment)(text =>
                            {
                                // Read state is checked when this fragment renders, so an item
                                // clicked earlier appears in plain text from then on.
                                if (!notification.IsRead)
                                {
                                    text.OpenElement(22, "strong");
                                    text.AddContent(23, notification.Message);
                                    text.CloseElement();
                                }
                                else
                                {
                                    text.AddContent(24, notification.Message);
                                }
                            }));
                            item.CloseComponent();
                        }));
                        menu.CloseComponent();
                    }

                    // The divider and see-all link are rendered only in the non-empty branch.
                    menu.OpenComponent<MudDivider>(25);
                    menu.CloseComponent();

                    menu.OpenComponent<MudMenuItem>(26);
                    // The see-all item links to /notifications, and its min-width keeps the
                    // dropdown at least 320px wide.
                    menu.AddComponentParameter(27, "Href", "/notifications");
                    menu.AddComponentParameter(28, "Class", "justify-center");
                    menu.AddComponentParameter(29, "Style", "min-width: 320px");
                    menu.AddAttribute(30, "ChildContent", (RenderFragment)(item =>
                    {
                        item.OpenComponent<MudText>(31);
                        item.AddComponentParameter(32, "Typo", Typo.body2);
                        item.AddComponentParameter(33, "Color", Color.Primary);
                        item.AddAttribute(34, "ChildContent", (RenderFragment)(text =>
                        {
                            text.AddMarkupContent(35, "\n                See all notifications\n            ");
                        }));
                        item.CloseComponent();
                    }));
                    menu.CloseComponent();
                }
            }));
            builder.CloseComponent();
        }
    }
}
