/*
 * Animates one writable property of an object over a fixed duration, using Environment.TickCount
 * readings. The constructor resolves the property through TypeDescriptor, and Start records the
 * start tick and calls OnStarted. Each Update turns elapsed milliseconds into progress, passes it
 * through the optional easing transform into lastProgress, and calls OnUpdated so a subclass can
 * apply the value. When progress reaches 1, Complete stamps the end tick, pins progress at 1 and
 * invokes the completed callback. Update must follow Start.
 */
using System;

public abstract class AnimatedProperty
{
    private IFloatTransform easing;

    private TimeSpan duration;

    private object target;

    private System.ComponentModel.PropertyDescriptor property;

    private float progress;

    private Action<AnimatedProperty> completed;

    private Nullable<long> startTicks;

    private Nullable<long> endTicks;

    /// <summary>
    /// Eased progress, the value OnUpdated implementations read; it equals raw progress when no
    /// easing is set.
    /// </summary>
    private float lastProgress;

    protected abstract void OnStarted();

    protected abstract void OnUpdated();

    public AnimatedProperty(object target, string targetPropertyName, TimeSpan duration)
    {
        this.target = target;
        this.duration = duration;
        // The lookup is case-sensitive because Find is called with ignoreCase false; a missing
        // name or a read-only property is rejected, so later updates always have a settable
        // descriptor.
        this.property = System.ComponentModel.TypeDescriptor.GetProperties(target).Find(targetPropertyName, false);
        if (this.property == null)
        {
            throw new ArgumentException(string.Format(StringTable.Get(196017338), targetPropertyName, target.GetType().Name), StringTable.Get(196017300));
        }
        else if (this.property.IsReadOnly)
        {
            throw new ArgumentException(string.Format(StringTable.Get(196017273), targetPropertyName, target.GetType().Name), StringTable.Get(196017300));
        }
    }

    public IFloatTransform GetEasing()
    {
        return easing;
    }

    public void SetEasing(IFloatTransform value)
    {
        easing = value;
    }

    public TimeSpan GetDuration()
    {
        return duration;
    }

    public void SetDuration(TimeSpan value)
    {
        duration = value;
    }

    public object GetTarget()
    {
        return this.target;
    }

    protected void SetTarget(object value)
    {
        this.target = value;
    }

    public System.ComponentModel.PropertyDescriptor GetProperty()
    {
        return property;
    }

    protected void SetProperty(System.ComponentModel.PropertyDescriptor value)
    {
        property = value;
    }

    public float GetProgress()
    {
        return progress;
    }

    private void SetProgress(float value)
    {
        progress = value;
    }

    public Action<AnimatedProperty> GetCompleted()
    {
        return completed;
    }

    public void SetCompleted(Action<AnimatedProperty> value)
    {
        completed = value;
    }

    protected Nullable<long> GetStartTicks()
    {
        return startTicks;
    }

    private void SetStartTicks(Nullable<long> value)
    {
        startTicks = value;
    }

    protected Nullable<long> GetEndTicks()
    {
        return endTicks;
    }

    private void SetEndTicks(Nullable<long> value)
    {
        endTicks = value;
    }

    protected float GetLastProgress()
    {
        return lastProgress;
    }

    protected void SetLastProgress(float value)
    {
        lastProgress = value;
    }

    public void Start()
    {
        SetStartTicks(new Nullable<long>(Environment.TickCount));
        OnStarted();
    }

    public void Complete()
    {
        // The end tick is stamped before the callback runs, so IsFinished already returns true
        // inside the callback when Start was called first; without Start it stays false.
        SetEndTicks(new Nullable<long>(Environment.TickCount));
        SetProgress(1f);
        if (GetCompleted() != null)
        {
            GetCompleted()(this);
        }
    }

    public void Update()
    {
        Nullable<long> started = GetStartTicks();
        if (started == null)
        {
            throw new System.InvalidOperationException(StringTable.Get(196017202));
        }

        long now = Environment.TickCount;
        long elapsed = now - (GetStartTicks().Value);

        // Example: a 400 ms duration with 100 ms elapsed gives 0.25; with a zero duration any
        // positive elapsed time gives infinity and completes at once.
        SetProgress(elapsed / (float)GetDuration().TotalMilliseconds);

        if (GetProgress() >= 1f)
        {
            Complete();
        }
        if (GetEasing() != null)
        {
            SetLastProgress(GetEasing().Transform(GetProgress()));
        }
        else
        {
            SetLastProgress(GetProgress());
        }
        OnUpdated();
    }

    public bool IsFinished()
    {
        Nullable<long> started = GetStartTicks();
        if (started != null)
        {
            return GetEndTicks().HasValue;
        }

        return false;
    }

    public bool IsStarted()
    {
        return GetStartTicks() != null;
    }
}
