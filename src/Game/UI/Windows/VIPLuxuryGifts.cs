using System.Collections.Generic;
using Shark;
using UnityEngine;

// Window class registered by UIManager; its own logic is not part of this hotfix.
// It makes one VIPTaskItem row (from its child VIPTaskItem, in its child TaskGrid) per task of the current stage, the
// first stage of VipHaoliData with a task not yet got (else the last), and makes them again when the data comes.
public class VIPLuxuryGifts : ComponentBase
{
    private Transform m_TaskGrid;
    private GameObject m_TaskItem;

    public override void Awake()
    {
        m_TaskGrid = transform.Find("TaskGrid");
        m_TaskItem = transform.Find("VIPTaskItem").gameObject;
        InitTasks();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_RecvVipHaoliData, InitTasks);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_RecvVipHaoliData, InitTasks);
    }

    private void InitTasks()
    {
        List<SMDVipHaoliStage> stages = GameManager.gameManager.PlayerDataPool.VipHaoliData.Data;
        int stage = stages.Count;
        for (int i = 0; i < stages.Count; i++)
        {
            if (stages[i].TaskList.Exists(t => t.Status != (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_GOT))
            {
                stage = i + 1;
                break;
            }
        }
        Tab_VipHaoLi tab = DataInstance<Tab_VipHaoLi>.Instance.GetDataById(stage);
        int count = tab != null ? stages[stage - 1].TaskList.Count : 0;
        for (int i = 0; i < count; i++)
        {
            CheckAndAddComp<VIPTaskItem>(UITool.GetOrCreateGo(i, m_TaskGrid, m_TaskItem), true).Init(tab, stage, i);
        }
        UITool.SetChildActiveFalse(count, m_TaskGrid);
    }
}
