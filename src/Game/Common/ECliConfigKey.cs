/// <summary>The ids of the Tab_ClientConfig rows the client reads by name.</summary>
public enum ECliConfigKey
{
    Key_FirstPay_Switch = 101,
}
