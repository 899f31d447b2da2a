/*
 * Holds one animation's target element, start and end values and timing, which StoryboardBuilder
 * turns into a two-keyframe storyboard child.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace View.Common.Animation.Configuration
{
	public abstract class AnimationConfiguration<T>
	{
		public AnimationConfiguration(FrameworkElement element, T startValue, T endValue, TimeSpan endTime)
		{
			Element = element;
			StartValue = startValue;
			EndValue = endValue;
			EndTime = endTime;
			// StartTime defaults to zero and the fill keeps the end value after finishing; both
			// stay settable after construction.
			StartTime = TimeSpan.FromMilliseconds(0);
			FillBehavior = FillBehavior.HoldEnd;
		}

		public FrameworkElement Element { get; }
		public T StartValue { get; }
		public T EndValue { get; }
		public TimeSpan StartTime { get; set; }
		public TimeSpan EndTime { get; }
		public FillBehavior FillBehavior { get; set; }
		public IEasingFunction EasingFunction { get; set; }
	}
}
