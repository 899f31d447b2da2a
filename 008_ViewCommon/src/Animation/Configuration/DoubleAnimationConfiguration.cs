/*
 * Fixes the value type to double, which StoryboardBuilder uses for height, width and opacity
 * animations.
 */
using System;
using System.Windows;

namespace View.Common.Animation.Configuration
{
	public class DoubleAnimationConfiguration : AnimationConfiguration<double>
	{
		public DoubleAnimationConfiguration(FrameworkElement element, double startValue, double endValue, TimeSpan endTime) :
			base(element, startValue, endValue, endTime)
		{
		}
	}
}
