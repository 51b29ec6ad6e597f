using System;
using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Runs the animations of a page on a timer of the UI thread and repaints the view after each step.
/// </summary>
public sealed class AnimationRunner
{
	private readonly List<AnimatedProperty> animations = new List<AnimatedProperty>();
	private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
	private readonly FormBase view;

	public AnimationRunner(FormBase view)
	{
		this.view = view;
		timer.Interval = 25;
		timer.Tick += OnTick;
	}

	/// <summary>
	/// Starts the animation; the batch runs once an animation is added with <paramref name="run"/> set.
	/// </summary>
	public void Animate(AnimatedProperty animation, bool run)
	{
		animation.Start();
		animations.Add(animation);
		if (run)
		{
			timer.Enabled = true;
		}
	}

	public void StopAnimations()
	{
		timer.Enabled = false;
		animations.Clear();
	}

	private void OnTick(object sender, EventArgs e)
	{
		foreach (AnimatedProperty animation in animations.ToArray())
		{
			animation.Update();
			if (animation.GetProgress() >= 1f)
			{
				animations.Remove(animation);
			}
		}
		if (animations.Count == 0)
		{
			timer.Enabled = false;
		}
		view.Invalidate();
	}
}

/// <summary>
/// Moves a point property towards the target value.
/// </summary>
public sealed class PointTween : Tween<Point>
{
	public PointTween(object target, string property, TimeSpan duration)
		: base(target, property, duration)
	{ }

	public override Point ComputeValue()
	{
		return new Point(GetStartValue().X + (int)((GetTargetValue().X - GetStartValue().X) * GetLastProgress()),
		                 GetStartValue().Y + (int)((GetTargetValue().Y - GetStartValue().Y) * GetLastProgress()));
	}
}

/// <summary>
/// Moves a float property towards the target value.
/// </summary>
public sealed class FloatTween : Tween<float>
{
	public FloatTween(object target, string property, TimeSpan duration)
		: base(target, property, duration)
	{ }

	public override float ComputeValue()
	{
		return GetStartValue() + (GetTargetValue() - GetStartValue()) * GetLastProgress();
	}
}

/// <summary>
/// Easing that keeps the progress as it is.
/// </summary>
public sealed class LinearEasing : IFloatTransform
{
	public float Transform(float normalizedTime)
	{
		return normalizedTime;
	}
}
