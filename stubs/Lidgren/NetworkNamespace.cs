// Stand-in for Lidgren.Network: the message files import the namespace and call nothing of it.
namespace Lidgren.Network
{
    internal static class NetworkNamespace
    {
    }
}
