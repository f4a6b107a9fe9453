// How often a component's Update runs: the value is the interval in milliseconds (FRAME: every frame).
public enum UpdateTimerType
{
    FRAME = 0,
    OneThousand = 1000,
}
