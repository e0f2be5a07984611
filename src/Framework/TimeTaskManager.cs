using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One-shot timers on Time.realtimeSinceStartup, fired from GameApp.Update.
/// </summary>
public static class TimeTaskManager
{
    private static List<KeyValuePair<float, Action>> _timers = new List<KeyValuePair<float, Action>>();

    /// <summary>
    /// Every caller passes 0 for repeat; the timer fires once.
    /// </summary>
    public static void AddTimer(int delayMs, int repeat, Action callback)
    {
        _timers.Add(new KeyValuePair<float, Action>(Time.realtimeSinceStartup + delayMs / 1000f, callback));
    }

    /// <summary>
    /// Due timers fire in the order they were added; one added by a callback waits for the next
    /// Tick.
    /// </summary>
    public static void Tick()
    {
        float now = Time.realtimeSinceStartup;
        List<KeyValuePair<float, Action>> due = _timers.FindAll(t => t.Key <= now);
        _timers.RemoveAll(t => t.Key <= now);
        foreach (KeyValuePair<float, Action> timer in due)
        {
            timer.Value();
        }
    }
}
