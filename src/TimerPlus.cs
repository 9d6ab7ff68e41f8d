/*
 * Extends System.Timers.Timer to track whether it runs and when it next fires, so TimeLeft gives a
 * countdown; Start sets that time and each Elapsed moves it one Interval on when AutoReset.
 */
using System;
using System.Timers;
using Timer = System.Timers.Timer;

public class TimerPlus : Timer
{
    private DateTime _runAt;
    private bool _isStarted;

    public TimerPlus()
    {
        this.Elapsed += this.AutoResetEventHandler;
    }

    protected new void Dispose()
    {
        Elapsed -= this.AutoResetEventHandler;
        base.Dispose();
    }

    public string TimeLeft
    {
        get
        {
            // The hh format shows only the hours part, so days drop; 90 seconds left reads
            // 00:01:30.
            TimeSpan left = TimeSpan.FromSeconds((_runAt - DateTime.Now).TotalSeconds);
            return left.ToString(@"hh\:mm\:ss");
        }
    }

    public bool IsStarted
    {
        get
        {
            return _isStarted;
        }
    }

    /// <summary>
    /// Hides Timer.Start, so a call through a Timer reference or setting Enabled skips this
    /// bookkeeping.
    /// </summary>
    public new void Start()
    {
        _runAt = DateTime.Now.AddMilliseconds(this.Interval);
        _isStarted = true;
        base.Start();
    }

    public new void Stop()
    {
        _isStarted = false;
        base.Stop();
    }

    private void AutoResetEventHandler(object sender, ElapsedEventArgs e)
    {
        if (AutoReset)
        {
            _runAt = DateTime.Now.AddMilliseconds(this.Interval);
        }
    }
}
