/*
 * Contract for resizing controls against a container element given through SetContainer.
 */
using System.Windows;

namespace View.Common.Interfaces
{
	public interface IControlResizer
	{
		void Resize();
		void SetContainer(FrameworkElement container);
	}
}
