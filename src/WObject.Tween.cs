/// <summary>
/// Animates a property of a target object.
/// </summary>
/// <typeparam name="T">The type of the animated value.</typeparam>
public abstract class Tween<T> : AnimatedProperty
{
	/// <summary>
	/// The start value.
	/// </summary>
	T startValue;
	/// <summary>
	/// The current value.
	/// </summary>
	T currentValue;
	/// <summary>
	/// The easing function.
	/// </summary>
	System.Func<object, T, T> easing;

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
	/// <param name="start">Start value.</param>
	public Tween(object target, string property, System.TimeSpan duration, T start)
		: this(target, property, duration)
	{
		SetStartValue(start);
	}

	/// <summary>
	/// Gets or sets the start value.
	/// </summary>
	public T GetStartValue() { return startValue; }
	public void SetStartValue(T value) { startValue = value; }

	/// <summary>
	/// Gets or sets the current value.
	/// </summary>
	protected T GetCurrentValue() { return currentValue; }
	protected void SetCurrentValue(T value) { currentValue = value; }

	/// <summary>
	/// Gets or sets the easing function.
	/// </summary>
	public System.Func<object, T, T> GetEasing2() { return easing; }
	public void SetEasing(System.Func<object, T, T> value) { easing = value; }

	/// <summary>
	/// Writes the computed value to the target property.
	/// </summary>
	protected override void OnUpdated()
	{
		T val = ComputeValue();
		if (GetEasing2() != null)
		{
			val = GetEasing2()(GetTarget(), ComputeValue());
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
		SetCurrentValue((T)GetProperty().GetValue(GetTarget()));
	}
}
