// Stand-in for the UnityEngine.Serialization namespace (Unity engine): the files import it and call nothing of it.
namespace UnityEngine.Serialization
{
    internal static class SerializationNamespace
    {
    }
}
