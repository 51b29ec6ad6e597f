using System;

/// <summary>
/// Elastic easing function.
/// </summary>
public sealed class ElasticEase : IFloatTransform
{
    private float m_amplitude;
    private float m_period;

    public ElasticEase()
    {
        SetAmplitude(1f);
        SetPeriod(0.45F);
    }

    public float GetAmplitude()
    {
        return m_amplitude;
    }

    public void SetAmplitude(float value)
    {
        m_amplitude = value;
    }

    public float GetPeriod()
    {
        return m_period;
    }

    public void SetPeriod(float value)
    {
        m_period = value;
    }

    /// <summary>
    /// Provides the calculation for eased animation values.
    /// </summary>
    /// <param name="normalizedTime">Normalized time (progress) of the animation.</param>
    /// <returns>The transformed (eased) normalized time (progress) of the animation.</returns>
    public float Transform(float normalizedTime)
    {
        return 1f - EaseOutCore(1f - normalizedTime);
    }

    private float EaseOutCore(float normalizedTime)
    {
        if (normalizedTime <= 0.0f || normalizedTime > 1.0f)
        {
            return normalizedTime;
        }

        float s;

        if (GetAmplitude() < 1.0f)
        {
            SetAmplitude(1.0f);
            s = GetPeriod() / 4f;
        }
        else
        {
            s = (float)(GetPeriod() / (2 * Math.PI) * Math.Asin((1f / GetAmplitude())));
        }

        return (float)-(GetAmplitude() * Math.Pow(2.0, 10f * (normalizedTime = normalizedTime - 1.0f)) * Math.Sin((normalizedTime - s) * (2 * Math.PI) / GetPeriod()));
    }
}
