using System.Collections.Generic;

namespace Google.Protobuf.Collections
{
    /// <summary>The repeated-field list of the protobuf messages that name it (a list of the message's values).</summary>
    public sealed class RepeatedField<T> : List<T>
    {
    }
}
