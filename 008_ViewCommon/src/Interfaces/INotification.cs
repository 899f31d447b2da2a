/*
 * Opens element content as a notification, with a flag for whether users can dismiss it.
 */
using System.Windows;

namespace View.Common.Interfaces
{
	public interface INotification
	{
		void Open(FrameworkElement content, bool canUserDismiss);
	}
}
