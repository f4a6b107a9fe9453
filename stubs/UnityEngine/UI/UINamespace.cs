// Stand-in for the UnityEngine.UI namespace (Unity engine): the files import it and call nothing of it.
namespace UnityEngine.UI
{
    internal static class UINamespace
    {
    }
}
