/*
 * Shows how much a decomposed item yields. Awake binds a value label, a title label and an icon
 * sprite from the attribute list. Each InitFenJie overload then writes the decompose amount from a
 * different source and sets BaseAttrHeight to 60. The Tab_JieYuanBase overload writes only the
 * amount. The other two also set the shared title string and a currency icon, and they skip any
 * widget that was not bound.
 */
using Shark;
using UnityEngine;
using GCGame;
using GCGame.Table;


public class JieYuanFenJieTip : ComponentBase
{
    public int BaseAttrHeight
    {
        get;
        set;
    }

    private UILabel m_FenJie;
    private GameObject m_Line;
    private UILabel m_Title;
    private UISprite m_Icon;

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Binding depends on slot order: the first game object in the attribute list holds the amount
    /// label, the first label is the title and the first sprite is the icon.
    /// </summary>
    private void SetAttributes()
    {
        var atrList = GetAttrList();
        var lstLabel = atrList.m_lstLabel;
        var lstSprite = atrList.m_lstSprite;
        m_FenJie = atrList.m_lstGameObj[0].GetComponent<UILabel>();
        m_Title = lstLabel[0];
        m_Icon = lstSprite[0];
    }

    public void InitFenJie(Tab_JieYuanBase vData)
    {
        BaseAttrHeight = 60;
        m_FenJie.text = vData.Decompose.ToString();
    }

    public void CloseLine()
    {

    }

    public void InitFenJie(SMDOldGodItemUnit vUnit)
    {
        BaseAttrHeight = 60;
        if (m_FenJie != null)
        {
            m_FenJie.text = GameManager.gameManager.PlayerDataPool.GuShenData.GetItemDecomposeCount(vUnit).ToString();
        }
        if (m_Title != null)
        {
            m_Title.text = StrDictionary.GetClientDictionaryString(1662174);
        }
        if (m_Icon != null)
        {
            // The row is fetched only to check that it exists; if the id has no Tab_OldGodItemBase
            // row, the method returns before the icon is set, so the sprite keeps whatever it
            // showed before.
            var baseData = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(vUnit.Id);
            if (baseData == null)
            {
                return;
            }

            m_Icon.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_OldGodItemPoint);
        }
    }

    public void InitFenJie(Tab_OldGodDiamondBase vBase)
    {
        BaseAttrHeight = 60;
        if(m_FenJie != null)
        {
            m_FenJie.text = vBase.Decompose.ToString();
        }
        if (m_Title != null)
        {
            m_Title.text = StrDictionary.GetClientDictionaryString(1662174);
        }
        if (m_Icon != null)
        {
           m_Icon.spriteName = Utils.GetMoneyIcon(MONEYTYPE.MONEYTYPE_OldGodDiamondPoint);
        }
    }
}
