// Stand-in for UnityEngine's serialization attributes (Unity engine): SerializeField, HideInInspector, NonReorderable-free; Instantiate copies [SerializeField] fields.
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
