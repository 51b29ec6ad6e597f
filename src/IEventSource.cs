using System;

/// <summary>
/// A source of location changes that listeners can follow.
/// </summary>
public interface IEventSource
{
    void AddListener(EventHandler value);
    void RemoveListener(EventHandler value);
    void Reset();
    void Release();
    bool Exists { get; }
}
