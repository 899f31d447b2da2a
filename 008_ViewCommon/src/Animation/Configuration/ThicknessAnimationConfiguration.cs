/*
 * Fixes the value type to Thickness, which StoryboardBuilder uses to animate an element's margin
 * with eased keyframes.
 */
using System;
using System.Windows;

namespace View.Common.Animation.Configuration
{
	public class ThicknessAnimationConfiguration : AnimationConfiguration<Thickness>
	{
		public ThicknessAnimationConfiguration(FrameworkElement element, Thickness startValue, Thickness endValue, TimeSpan endTime) :
			base(element, startValue, endValue, endTime)
		{
		}
	}
}
