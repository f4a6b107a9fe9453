using GCGame.Table;
using Shark;

namespace GCGame
{
    /// <summary>The old-god (GuShen) items' rules the client needs.</summary>
    public class GuShenData
    {
        /// <summary>Points got by decomposing the item (Tab_OldGodItemBase.Decompose; 0 for an unknown id).</summary>
        public int GetItemDecomposeCount(SMDOldGodItemUnit vUnit)
        {
            if (vUnit == null)
            {
                return 0;
            }
            Tab_OldGodItemBase vBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
            return vBase == null ? 0 : vBase.Decompose;
        }
    }
}
