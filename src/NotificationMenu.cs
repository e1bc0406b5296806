/*
 * Holds the notification list shown by NotificationMenu and the handler that marks an entry read.
 * OnInitialized replaces the empty list with four fixed sample items, two of them unread, and the
 * render code reads IsRead at render time to choose bold or plain text.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using MudBlazor;
using Jalnovik.IxlaLix.Core;

namespace Jalnovik.IxlaLix.Pages
{
    public partial class NotificationMenu : SMudComponentBase
    {
        /// <summary>
        /// Starts as an empty list so it is never null.
        /// </summary>
        private List<NotificationItem> Notifications { get; set; } = [];

        protected override void OnInitialized()
        {
            // Simulated notifications
            Notifications =
            [
                new NotificationItem
                {
                    Id = 1,
                    Message = "New comment on your post",
                    IsRead = false
                },
                new NotificationItem
                {
                    Id = 2,
                    Message = "Reminder: Meeting at 3 PM",
                    IsRead = false
                },
                new NotificationItem
                {
                    Id = 3,
                    Message = "System update completed",
                    IsRead = true
                },
                new NotificationItem
                {
                    Id = 4,
                    Message = "Your password was changed",
                    IsRead = true
                }
            ];
        }

        /// <summary>
        /// Changes the item in place and skips null or already-read items, so clicking the same
        /// entry twice is harmless; the new state shows when the menu next renders.
        /// </summary>
        private static void MarkAsRead(NotificationItem notification)
        {
            if (notification != null && !notification.IsRead)
            {
                notification.IsRead = true;
            }
        }

        private sealed class NotificationItem
        {
            public int Id { get; set; }
            public string Message { get; set; } = string.Empty;
            public bool IsRead { get; set; }
        }
    }
}
