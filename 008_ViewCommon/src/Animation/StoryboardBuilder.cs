/*
 * Collects keyframe animations into one storyboard. Each public Add call picks a FrameworkElement
 * property and passes it to a private helper, which builds a two-keyframe animation from the
 * configuration and appends it as a storyboard child. Double and Thickness animations ease into
 * their end frame with the configuration's easing function, or else the builder's default read at
 * add time; Visibility uses discrete frames. Build hands back the same storyboard, so later Add
 * calls still change it.
 */
using View.Common.Animation.Configuration;
using System.Windows;
using System.Windows.Media.Animation;

namespace View.Common.Animation
{
	public class StoryboardBuilder
	{
		private readonly Storyboard storyboard;

		public StoryboardBuilder()
		{
			// A BeginTime of zero makes the storyboard start with no delay once it is begun.
			storyboard = new Storyboard { BeginTime = new(0) };
			// Default easing for end frames whose configuration sets none.
			EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseInOut };
		}

		private IEasingFunction EasingFunction { get; set; }

		private void AddDoubleAnimation(DependencyProperty dependencyProperty, DoubleAnimationConfiguration doubleAnimationConfiguration)
		{
			DoubleAnimationUsingKeyFrames animation = new()
			{
				FillBehavior = doubleAnimationConfiguration.FillBehavior
			};

			// Target and property are attached to each animation itself, so every child can drive
			// a different element.
			Storyboard.SetTarget(animation, doubleAnimationConfiguration.Element);
			Storyboard.SetTargetProperty(animation, new(dependencyProperty));

			// The first frame pins the start value at StartTime; with the default zero start, the
			// property takes that value at once.
			EasingDoubleKeyFrame firstFrame = new()
			{
				KeyTime = KeyTime.FromTimeSpan(doubleAnimationConfiguration.StartTime),
				Value = doubleAnimationConfiguration.StartValue
			};

			EasingDoubleKeyFrame secondFrame = new()
			{
				KeyTime = KeyTime.FromTimeSpan(doubleAnimationConfiguration.EndTime),
				Value = doubleAnimationConfiguration.EndValue,
				EasingFunction = doubleAnimationConfiguration.EasingFunction ?? EasingFunction
			};

			animation.KeyFrames.Add(firstFrame);
			animation.KeyFrames.Add(secondFrame);

			storyboard.Children.Add(animation);
		}

		private void AddObjectAnimation<T>(DependencyProperty dependencyProperty, AnimationConfiguration<T> animationConfiguration)
		{
			ObjectAnimationUsingKeyFrames animation = new()
			{
				FillBehavior = animationConfiguration.FillBehavior
			};

			Storyboard.SetTarget(animation, animationConfiguration.Element);
			Storyboard.SetTargetProperty(animation, new(dependencyProperty));

			// Discrete frames switch exactly at each key time, e.g. the start value holds from
			// StartTime until EndTime, then the end value applies.
			DiscreteObjectKeyFrame firstFrame = new()
			{
				KeyTime = KeyTime.FromTimeSpan(animationConfiguration.StartTime),
				Value = animationConfiguration.StartValue
			};

			DiscreteObjectKeyFrame secondFrame = new()
			{
				KeyTime = KeyTime.FromTimeSpan(animationConfiguration.EndTime),
				Value = animationConfiguration.EndValue
			};

			animation.KeyFrames.Add(firstFrame);
			animation.KeyFrames.Add(secondFrame);

			storyboard.Children.Add(animation);
		}

		private void AddThicknessAnimation(DependencyProperty dependencyProperty, ThicknessAnimationConfiguration thicknessAnimationConfiguration)
		{
			ThicknessAnimationUsingKeyFrames animation = new()
			{
				FillBehavior = thicknessAnimationConfiguration.FillBehavior
			};

			Storyboard.SetTarget(animation, thicknessAnimationConfiguration.Element);
			Storyboard.SetTargetProperty(animation, new(dependencyProperty));

			EasingThicknessKeyFrame firstFrame = new()
			{
				KeyTime = KeyTime.FromTimeSpan(thicknessAnimationConfiguration.StartTime),
				Value = thicknessAnimationConfiguration.StartValue
			};

			EasingThicknessKeyFrame secondFrame = new()
			{
				KeyTime = KeyTime.FromTimeSpan(thicknessAnimationConfiguration.EndTime),
				Value = thicknessAnimationConfiguration.EndValue,
				EasingFunction = thicknessAnimationConfiguration.EasingFunction ?? EasingFunction
			};

			animation.KeyFrames.Add(firstFrame);
			animation.KeyFrames.Add(secondFrame);

			storyboard.Children.Add(animation);
		}

		public void AddHeightAnimation(DoubleAnimationConfiguration doubleAnimationConfiguration)
		{
			AddDoubleAnimation(FrameworkElement.HeightProperty, doubleAnimationConfiguration);
		}

		public void AddMarginAnimation(ThicknessAnimationConfiguration thicknessAnimationConfiguration)
		{
			AddThicknessAnimation(FrameworkElement.MarginProperty, thicknessAnimationConfiguration);
		}

		public void AddOpacityAnimation(DoubleAnimationConfiguration doubleAnimationConfiguration)
		{
			AddDoubleAnimation(FrameworkElement.OpacityProperty, doubleAnimationConfiguration);
		}

		public void AddVisibilityAnimation(VisibilityAnimationConfiguration visibilityAnimationConfiguration)
		{
			AddObjectAnimation(FrameworkElement.VisibilityProperty, visibilityAnimationConfiguration);
		}

		public void AddWidthAnimation(DoubleAnimationConfiguration doubleAnimationConfiguration)
		{
			AddDoubleAnimation(FrameworkElement.WidthProperty, doubleAnimationConfiguration);
		}

		/// <summary>
		/// Affects only animations added after this call; frames already built keep the easing they
		/// were given.
		/// </summary>
		public void SetEasingFunction(IEasingFunction easingFunction)
		{
			EasingFunction = easingFunction;
		}

		/// <summary>
		/// Returns the builder's own storyboard field rather than a new instance.
		/// </summary>
		public Storyboard Build()
		{
			return storyboard;
		}
	}
}
