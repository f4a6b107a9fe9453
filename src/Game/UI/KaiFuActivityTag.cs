using Shark;
using UnityEngine;

/// <summary>
/// One reward tier of a server-opening ranking tab: the goal in label 0; object 0 is the get button (stage 2),
/// object 1 the claimed mark (stage 5), object 2 the not-reached mark (stages 3 and 4).
/// </summary>
public class KaiFuActivityTag : ComponentBase
{
    public const int StageCanGet = 2;
    public const int StageGot = 5;

    private AttributeList m_AttrList;
    private Tab_KaiFuPaiHangType m_Tab;
    private int m_Stage = -1;

    public Tab_KaiFuPaiHangType Tab
    {
        get { return m_Tab; }
    }

    public int Stage
    {
        get { return m_Stage; }
    }

    public override void Awake()
    {
        m_AttrList = GetAttrList();
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickGet));
    }

    public void Init(Tab_KaiFuPaiHangType vTab, int nStage)
    {
        m_Tab = vTab;
        m_Stage = nStage;
        if (vTab == null)
        {
            return;
        }
        UIManager.SetLabel(m_AttrList.m_lstLabel[0], vTab.GoalList.Count > 0 ? vTab.GoalList[0].ToString() : "");
        m_AttrList.m_lstGameObj[0].SetActive(nStage == StageCanGet);
        m_AttrList.m_lstGameObj[1].SetActive(nStage == StageGot);
        m_AttrList.m_lstGameObj[2].SetActive(nStage == 3 || nStage == 4);
    }

    public void OnClickGet()
    {
        if (m_Tab == null || m_Stage != StageCanGet)
        {
            return;
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        CG_GetKaiFuPaiHangReward_Ask msg = new CG_GetKaiFuPaiHangReward_Ask();
        msg.Index = m_Tab.ID;
        NetworkSystem.Instance.SendMessage(msg);
    }
}
