// Stand-in for the UnityEngine.Events namespace (Unity engine): the files import it and call nothing of it.
namespace UnityEngine.Events
{
    internal static class EventsNamespace
    {
    }
}
