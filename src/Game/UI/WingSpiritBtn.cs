/*
 * Shows one wing soul stone. Awake takes the icon and level label from the attribute list.
 * InitWingSpiritItem, which needs Awake to have run, fills them from a Tab_PetSoulStone row and
 * keeps that row for Data.
 */
using Shark;

namespace Games.UI
{
    /// <summary>A wing soul stone on WingPanel: the stone's item icon and its level.</summary>
    public class WingSpiritBtn : ComponentBase
    {
        private UISprite m_Icon;
        private UILabel m_LevelLabel;
        private Tab_PetSoulStone m_Data;

        public Tab_PetSoulStone Data
        {
            get { return m_Data; }
        }

        public override void Awake()
        {
            AttributeList alist = GetAttrList();
            m_Icon = alist.m_lstSprite[0];
            m_LevelLabel = alist.m_lstLabel[0];
        }

        public void InitWingSpiritItem(Tab_PetSoulStone vData)
        {
            m_Data = vData;
            // A null row is kept as Data, but the icon and label keep what they showed before.
            if (vData == null)
            {
                return;
            }
            Tab_CommonItem vItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(vData.ItemID);
            if (vItem != null)
            {
                UIManager.SetSprite(m_Icon, vItem.Icon);
            }
            // Set even when the item is unknown, e.g. level 3 shows Lv.3.
            UIManager.SetLabel(m_LevelLabel, "Lv." + vData.Level);
        }
    }
}
