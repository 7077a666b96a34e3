using System.Collections.Specialized;
using System.Windows.Controls;

namespace DeepL.Views.Notifications
{
    /// <summary>
    /// Shows notifications, at most MaxVisibleNotificationsCount of them; one added past the count
    /// removes the oldest.
    /// </summary>
    public class NotificationPresenter : ItemsControl
    {
        public int MaxVisibleNotificationsCount { get; set; }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            while (Items.Count > MaxVisibleNotificationsCount)
            {
                Items.RemoveAt(0);
            }
        }
    }
}
