using System;

/// <summary>
/// Gives a protocol message class its id on the wire.
/// </summary>
[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
public class MessageAttribute : System.Attribute
{
    public ushort Id { get; private set; }

    public MessageAttribute(ushort id)
    {
        Id = id;
    }

    public MessageAttribute(Shark.ECSMsgDef id)
    {
        Id = (ushort)id;
    }
}
