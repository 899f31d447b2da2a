/*
 * Fixes the value type to Visibility, which StoryboardBuilder animates with discrete frames that
 * switch without easing.
 */
using System;
using System.Windows;

namespace View.Common.Animation.Configuration
{
	public class VisibilityAnimationConfiguration : AnimationConfiguration<Visibility>
	{
		public VisibilityAnimationConfiguration(FrameworkElement element, Visibility startValue, Visibility endValue, TimeSpan endTime) :
			base(element, startValue, endValue, endTime)
		{
		}
	}
}
