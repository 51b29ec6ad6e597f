/// <summary>
/// Animates a property of a target object.
/// </summary>
/// <typeparam name="T">The type of the animated value.</typeparam>
public abstract class Tween<T> : AnimatedProperty
{
	/// <summary>
	/// The value moved to.
	/// </summary>
	T targetValue;
	/// <summary>
	/// The value read when the animation starts.
	/// </summary>
	T startValue;
	/// <summary>
	/// The easing function applied to the computed value.
	/// </summary>
	System.Func<object, T, T> valueEasing;

	/// <summary>
	/// Computes the value for the current progress.
	/// </summary>
	/// <returns>The value.</returns>
	public abstract T ComputeValue();

	/// <summary>
	/// Initializes a new instance of the 
	/// <see cref="Tween{T}"/> class.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="property">Name of the animated property.</param>
	/// <param name="duration">Duration.</param>
	public Tween(object target, string property, System.TimeSpan duration)
		: base(target, property, duration)
	{
	}

	/// <summary>
	/// Initializes a new instance of the 
	/// <see cref="Tween{T}"/> class.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="property">Name of the animated property.</param>
	/// <param name="duration">Duration.</param>
	/// <param name="targetValue">Target value.</param>
	public Tween(object target, string property, System.TimeSpan duration, T targetValue)
		: this(target, property, duration)
	{
		SetTargetValue(targetValue);
	}

	/// <summary>
	/// Gets or sets the target value.
	/// </summary>
	public T GetTargetValue() { return targetValue; }
	public void SetTargetValue(T value) { targetValue = value; }

	/// <summary>
	/// Gets or sets the start value.
	/// </summary>
	protected T GetStartValue() { return startValue; }
	protected void SetStartValue(T value) { startValue = value; }

	/// <summary>
	/// Gets or sets the value easing function.
	/// </summary>
	public System.Func<object, T, T> GetValueEasing() { return valueEasing; }
	public void SetValueEasing(System.Func<object, T, T> value) { valueEasing = value; }

	/// <summary>
	/// Writes the computed value to the target property.
	/// </summary>
	protected override void OnUpdated()
	{
		T val = ComputeValue();
		if (GetValueEasing() != null)
		{
			val = GetValueEasing()(GetTarget(), ComputeValue());
		}
		else
		{
			val = ComputeValue();
		}

		GetProperty().SetValue(GetTarget(), val);
	}

	/// <summary>
	/// Reads the current value of the target property.
	/// </summary>
	protected override void OnStarted()
	{
		SetStartValue((T)GetProperty().GetValue(GetTarget()));
	}
}
