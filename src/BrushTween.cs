using System;
using System.Drawing;

/// <summary>
/// Animates the color of a solid brush.
/// </summary>
public sealed class BrushTween : Tween<SolidBrush>
{
	/// <summary>
	/// The last computed brush.
	/// </summary>
	private SolidBrush brush;

	/// <summary>
	/// Initializes a new instance of the 
	/// <see cref="BrushTween"/> class.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="property">Name of the animated property.</param>
	/// <param name="duration">Duration.</param>
	public BrushTween(object target, string property, System.TimeSpan duration)
		: base(target, property, duration)
	{ }

	/// <summary>
	/// Computes the transition towards the color of the 
	/// target brush.
	/// </summary>
	/// <returns>The brush.</returns>
	public override SolidBrush ComputeValue()
	{
		if (brush != null)
		{
			brush.Dispose();
		}

		Color from = GetStartValue().Color;
		Color to = GetTargetValue().Color;

		Color color = Color.FromArgb(
			Math.Min(255, Math.Max(0, from.R + (int)((to.R -
			from.R) * GetLastProgress()))),
			Math.Min(255, Math.Max(0, from.G + (int)((to.G -
			from.G) * GetLastProgress()))),
			Math.Min(255, Math.Max(0, from.B + (int)((to.B -
			from.B) * GetLastProgress()))));

		brush = new SolidBrush(color);

		return brush;
	}
}
