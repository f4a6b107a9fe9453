// Stand-in for the UIWidgets library: the file imports the namespace and calls nothing of it.
namespace UIWidgets
{
    internal static class UIWidgetsNamespace
    {
    }
}
