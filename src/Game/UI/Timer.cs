/// <summary>
/// A timer of TimerManager: after its delay, it calls its callback every interval, its repeat count times (0 or less: until removed).
/// </summary>
public class Timer
{
    public delegate void ProcessOnceCallBack(object param);
    public delegate void ProcessOverCallBack(object param);

    public int Id;
    public float NextTime;
    public float Interval;
    public int RepeatLeft;
    public bool IgnoreTimeScale;
    public ProcessOnceCallBack OnProcess;
    public ProcessOverCallBack OnOver;
    public object ProcessParam;
    public object OverParam;
}
