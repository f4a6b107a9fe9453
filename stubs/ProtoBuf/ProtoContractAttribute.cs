// Stand-in for the ILRuntime build of protobuf-net: the attribute that marks a message class.
using System;

namespace ProtoBuf
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    public sealed class ProtoContractAttribute : Attribute
    {
        /// <summary>
        /// Only Name here; protobuf-net's attribute has more settings.
        /// </summary>
        public string Name { get; set; }
    }
}
