// Stand-in for the UnityEngine.Rendering namespace (Unity engine): the files import it and call nothing of it.
namespace UnityEngine.Rendering
{
    internal static class RenderingNamespace
    {
    }
}
