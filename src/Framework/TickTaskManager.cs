/*
 * Keeps a list of repeating tasks, each of which runs its action once at least its interval has
 * passed since its last run, timed in milliseconds from Time.realtimeSinceStartup. AddPingTask and
 * AddFpsTask each append one such task stamped with the current time, so its first run comes one
 * full interval later. Initialize empties the list, and each Update call checks every task once.
 */
using System;
using System.Collections.Generic;
using AutoGen;
using Framework.Network;
using UnityEngine;

/// <summary>
/// Periodic tasks, ticked from GameApp.Update; times are Time.realtimeSinceStartup in ms.
/// </summary>
public class TickTaskManager : Singleton<TickTaskManager>
{
    private const int PING_INTERVAL = 2000;
    private const int FPS_INTERVAL = 1000;

    private List<ITickTask> _tasks = new List<ITickTask>();

    public void Initialize()
    {
        _tasks.Clear();
    }

    public void Update()
    {
        for (int i = 0; i < _tasks.Count; i++)
        {
            _tasks[i].Tick();
        }
    }

    /// <summary>
    /// The server echoes Tick; SystemHandler turns the difference into the ping.
    /// </summary>
    public void AddPingTask()
    {
        AddTask(new IntervalTask(PING_INTERVAL, () =>
        {
            CSPing ping = new CSPing();
            ping.Tick = (int)(Time.realtimeSinceStartup * 1000f);
            NetworkManager.Instance.SendMsgToServer(ping);
        }));
    }

    /// <summary>
    /// Sends the frames counted in each second.
    /// </summary>
    public void AddFpsTask()
    {
        // The closure captures this value and resets it after each send, so each notification
        // carries the frames since the previous one; for example, frameCount 600 and then 660 one
        // second later sends 60.
        int lastFrame = Time.frameCount;
        AddTask(new IntervalTask(FPS_INTERVAL, () =>
        {
            AppFacade.SendNotification(Notifications.GAME_FPS, Time.frameCount - lastFrame);
            lastFrame = Time.frameCount;
        }));
    }

    private void AddTask(ITickTask task)
    {
        task.SetLastTickTime(Now());
        _tasks.Add(task);
    }

    private static long Now()
    {
        return (long)(Time.realtimeSinceStartup * 1000f);
    }

    private class IntervalTask : ITickTask
    {
        private int _interval;
        private Action _action;
        private long _lastTickTime;

        public IntervalTask(int interval, Action action)
        {
            _interval = interval;
            _action = action;
        }

        public void Tick()
        {
            long now = Now();
            // The next run is measured from the last actual run, not from a fixed schedule, so a
            // late tick shifts later runs; with a 2000 ms interval, a run at 2050 makes the next
            // one due at 4050.
            if (now - _lastTickTime >= _interval)
            {
                _lastTickTime = now;
                _action();
            }
        }

        public void SetLastTickTime(long lastTickTime)
        {
            _lastTickTime = lastTickTime;
        }
    }
}
