using System;

#region TimeRecord class

/// <summary>
/// TimeRecord
/// </summary>
public sealed class TimeRecord
{
    private DateTime firstCallDateTime;
    private DateTime prevCallDateTime;
    private DateTime currentCallDateTime;
    private DateTime nextCallDateTime;
    private DateTime lastCallDateTime;
    private ZodiacSign currentOwner;

    /// <summary>
    /// Constructor
    /// </summary>
    public TimeRecord()
    {
    }

    public void SetCreatedAt(DateTime paramDateTime)
    {
        firstCallDateTime = paramDateTime;
    }

    public DateTime GetCreatedAt()
    {
        return firstCallDateTime;
    }

    public void SetUpdatedAt(DateTime paramDateTime)
    {
        prevCallDateTime = paramDateTime;
    }

    public DateTime GetUpdatedAt()
    {
        return prevCallDateTime;
    }

    public void SetStartedAt(DateTime paramDateTime)
    {
        currentCallDateTime = paramDateTime;
    }

    public DateTime GetStartedAt()
    {
        return currentCallDateTime;
    }

    public void SetEndedAt(DateTime paramDateTime)
    {
        nextCallDateTime = paramDateTime;
    }

    public DateTime GetEndedAt()
    {
        return nextCallDateTime;
    }

    public void SetExpiresAt(DateTime paramDateTime)
    {
        lastCallDateTime = paramDateTime;
    }

    public DateTime GetExpiresAt()
    {
        return lastCallDateTime;
    }

    public void SetOwner(ZodiacSign paramOwner)
    {
        currentOwner = paramOwner;
    }

    public ZodiacSign GetOwner()
    {
        return currentOwner;
    }
}
#endregion TimeRecord class
