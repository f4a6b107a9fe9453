using System.Collections.Generic;
using Shark;
using UnityEngine;

// Window class registered by UIManager; its own logic is not part of this hotfix.
// It makes one TheInheritChapterItem per Tab_TheInherit row (from its child TheInheritChapterItem, in its child ChapterGrid);
// a chapter's click makes a TheInheritMissionItem per achievement of the chapter (from its child TheInheritMissionItem, in
// its child MissionGrid), whose claim states follow the server's answers while the window is enabled. Chapters past the
// current one, the first whose achievements are not all drawn (else the last), are locked.
public class TheInheritUI : ComponentBase
{
    private Transform m_MissionGrid;
    private GameObject m_MissionItem;
    private readonly List<TheInheritMissionItem> m_MissionItems = new List<TheInheritMissionItem>();
    private int m_CurChapter;
    private Tab_TheInherit m_ShownChapter;

    /// <summary>The achievement's data from the player's pool, null when the server has sent none.</summary>
    public static Shark.SMDAchievementUnitData GetTheInheritAchievement(int nAchievementId)
    {
        return GameManager.gameManager.PlayerDataPool.HonorData.GetAchievement(nAchievementId);
    }

    public override void Awake()
    {
        Transform chapterGrid = transform.Find("ChapterGrid");
        GameObject chapterItem = transform.Find("TheInheritChapterItem").gameObject;
        m_MissionGrid = transform.Find("MissionGrid");
        m_MissionItem = transform.Find("TheInheritMissionItem").gameObject;
        List<Tab_TheInherit> chapters = DataInstance<Tab_TheInherit>.Instance.ListData;
        m_CurChapter = chapters.Count > 0 ? chapters[chapters.Count - 1].Id : 0;
        for (int i = 0; i < chapters.Count; i++)
        {
            if (chapters[i].AchievementIdList.Exists(id => GetTheInheritAchievement(id) == null
                || GetTheInheritAchievement(id).Status != (int)HonorData.eAchvState.ACHIEVED_AND_DRAWN))
            {
                m_CurChapter = chapters[i].Id;
                break;
            }
        }
        for (int i = 0; i < chapters.Count; i++)
        {
            new TheInheritChapterItem(UITool.GetOrCreateGo(i, chapterGrid, chapterItem)).Init(i, m_CurChapter, chapters[i], OnChapterClick);
        }
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateInheritMission, UpdateMissionState);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateInheritMission, UpdateMissionState);
    }

    // an achievement answered by the server: the shown rows of an open chapter show its state (a locked row shows none)
    private void UpdateMissionState()
    {
        if (m_ShownChapter == null || m_ShownChapter.Id > m_CurChapter)
        {
            return;
        }
        for (int i = 0; i < m_ShownChapter.AchievementIdList.Count; i++)
        {
            m_MissionItems[i].UpdateState();
        }
    }

    private void OnChapterClick(Tab_TheInherit data)
    {
        m_ShownChapter = data;
        List<int> ids = data.AchievementIdList;
        for (int i = 0; i < ids.Count; i++)
        {
            GameObject go = UITool.GetOrCreateGo(i, m_MissionGrid, m_MissionItem);
            if (i == m_MissionItems.Count)
            {
                m_MissionItems.Add(new TheInheritMissionItem(go));
            }
            m_MissionItems[i].Init(ids[i], data.Id > m_CurChapter, false, 0);
        }
        UITool.SetChildActiveFalse(ids.Count, m_MissionGrid);
    }
}
