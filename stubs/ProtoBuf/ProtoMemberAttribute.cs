// Stand-in for the ILRuntime build of protobuf-net: the attribute that gives a member its field number.
// TypeName names the element type of a repeated field ("Shark.int", "Shark.SMDRankUnit"), as ILRuntime needs it.
using System;

namespace ProtoBuf
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class ProtoMemberAttribute : Attribute
    {
        public ProtoMemberAttribute(int tag)
        {
            Tag = tag;
        }

        public int Tag { get; private set; }
        public string Name { get; set; }
        public bool IsRequired { get; set; }
        public string TypeName { get; set; }
    }
}
