namespace Games.Item
{
    /// <summary>The main player's bag; its size comes from the server.</summary>
    public class BackPackData : CItemContainer
    {
        public BackPackData(int nSize) : base(nSize)
        {
        }
    }
}
