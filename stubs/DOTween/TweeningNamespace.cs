// Stand-in for DOTween (DG.Tweening): the file imports the namespace and calls nothing of it.
namespace DG.Tweening
{
    internal static class TweeningNamespace
    {
    }
}
