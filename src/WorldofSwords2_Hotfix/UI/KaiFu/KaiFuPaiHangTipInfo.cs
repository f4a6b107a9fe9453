/*
 * One row of the opening-server ranking list. OnInit fills the rank number, name and value from
 * the shared KaiFuActivityData and picks either a top-three badge or an alternating background.
 */
using Shark;
using UnityEngine;

public class KaiFuPaiHangTipInfo : ComponentBase
{
    private UILabel m_IDLabel;
    private UILabel m_NameLabel;
    private UILabel m_LvLabel;
    private GameObject m_NumLabel1;
    private GameObject m_NumLabel2;
    private GameObject m_NumLabel3;
    private GameObject m_BG1;
    private GameObject m_BG2;

    private KaiFuActivityData KaiFuActivityData
    {
        get { return GameManager.gameManager.PlayerDataPool.KaiFuActivityData; }
    }

    public override void Awake()
    {
        InitAttr();
    }

    // 初始化变量
    private void InitAttr()
    {
        // These child names must exist under the row, or Find returns null and GetComponent
        // throws.
        m_IDLabel = transform.Find("Id").GetComponent<UILabel>();
        m_NameLabel = transform.Find("Name").GetComponent<UILabel>();
        m_LvLabel = transform.Find("Lvl").GetComponent<UILabel>();
        m_NumLabel1 = transform.Find("Num1").gameObject;
        m_NumLabel2 = transform.Find("Num2").gameObject;
        m_NumLabel3 = transform.Find("Num3").gameObject;

        m_BG1 = transform.Find("BG1").gameObject;
        m_BG2 = transform.Find("BG2").gameObject;
    }


    public void OnInit(int nTabType,int i, int myRank)
    {
        // i is the zero-based list index, and the shown rank is i + 1.
        UIManager.SetLabel(m_IDLabel, (i + 1).ToString());
        SMDRankUnit playerInfo = this.KaiFuActivityData.GetRankUnitDataByIndex(i);
        if (playerInfo == null)
        {
            // With no entry, only the rank number is written; other widgets keep their earlier
            // state.
            return;
        }
     
        UIManager.SetLabel(m_NameLabel, playerInfo.StrParam1);
        // The first three rows show one badge and no background.
        if (i < 3)
        {
            m_NumLabel1.SetActive(i == 0);
            m_NumLabel2.SetActive(i == 1);
            m_NumLabel3.SetActive(i == 2);
            m_BG1.SetActive(false);
            m_BG2.SetActive(false);
        }
        else
        {
            m_NumLabel1.SetActive(false);
            m_NumLabel2.SetActive(false);
            m_NumLabel3.SetActive(false);
            // Later rows alternate: an odd i such as 3 uses BG1, an even i such as 4 uses BG2.
            m_BG1.SetActive(i % 2 == 1);
            m_BG2.SetActive(i % 2 != 1);
        }

        // nTabType is an EKaiFuPaiHang_Type value that chooses which field is shown.
        string txt = this.KaiFuActivityData.GetRankLevelValueText(nTabType, i);

        UIManager.SetLabel(m_LvLabel, txt);
    }
}
