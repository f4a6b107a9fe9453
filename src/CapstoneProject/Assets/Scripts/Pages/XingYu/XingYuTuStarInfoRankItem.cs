/*
 * Shows one row of the star ranking. SetUI gets a zero-based place: places 0, 1 and 2 each turn on
 * their own object, and any later place shows the number label.
 */
using UnityEngine;

public class XingYuTuStarInfoRankItem : ComponentBase
{
    private GameObject m_RankNum1;
    private GameObject m_RankNum2;
    private GameObject m_RankNum3;
    private UILabel m_RankNum;
    private UILabel m_RankName;
    private UILabel m_RankScore;

    public override void Awake()
    {
        InitVariables();
        OnEnable();
    }

    /// <summary>
    /// Object slots 0 to 2 are the top-three markers; label slots 0 to 2 hold the number, name and
    /// score.
    /// </summary>
    private void InitVariables()
    {
        AttributeList attrList = GetAttrList();
        m_RankNum1 = attrList.m_lstGameObj[0];
        m_RankNum2 = attrList.m_lstGameObj[1];
        m_RankNum3 = attrList.m_lstGameObj[2];
        m_RankNum = attrList.m_lstLabel[0];
        m_RankName = attrList.m_lstLabel[1];
        m_RankScore = attrList.m_lstLabel[2];
    }

    public void SetUI(int rankIndex,string rankName,int score)
    {
        m_RankNum1.SetActive(rankIndex == 0);
        m_RankNum2.SetActive(rankIndex == 1);
        m_RankNum3.SetActive(rankIndex == 2);
        m_RankNum.gameObject.SetActive(rankIndex > 2);
        // The label reads the place plus one, so index 5 shows 6.
        m_RankNum.text = (rankIndex+1).ToString();
        m_RankName.text = rankName;
        m_RankScore.text = score.ToString();
    }
}
