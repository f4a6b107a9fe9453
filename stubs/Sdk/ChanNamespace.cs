// Stand-in for the channel SDK's Chan namespace: a file imports it and calls nothing of it.
namespace Chan
{
    internal static class ChanNamespace
    {
    }
}
