/// <summary>
/// Maps the normalized time (progress) of an animation to its eased value.
/// </summary>
public interface IFloatTransform
{
    float Transform(float normalizedTime);
}
