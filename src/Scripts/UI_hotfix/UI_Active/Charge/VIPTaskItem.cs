/*
 * Shows one VIP task row, with its reward icon, name, description and progress, taken from a
 * Tab_VipHaoLi row and the player's VIP task data. Init must run before any click because OnClick
 * reads the fields it sets. Clicking an uncompleted task opens its target UI, and clicking one in
 * SDTS_CLAIMED status sends a request to the server.
 */
using System;
using Games.Item;
using Shark;
using UnityEngine;

public class VIPTaskItem : ComponentBase
{	
	public GameObject m_Item;
	public GameObject m_RedPoint;
	public GameObject m_Finish;
	public UILabel m_TaskName;	
	public UILabel m_TaskProgress;	
	public UILabel m_TaskDesc;

	private Tab_VipHaoLi m_TabVipHaoLiData;
	/// <summary>
	/// The stage index is 1-based, since the player data list is read at m_StageIndex - 1.
	/// </summary>
	private int m_StageIndex = 0;
	private int m_TaskIndex = 0;
	
	private void InitInspector()
	{
		var attrList = GetAttrList();
		m_Item = attrList.m_lstGameObj[0];
		m_RedPoint= attrList.m_lstGameObj[1];
		m_Finish= attrList.m_lstGameObj[2];
		m_TaskName = attrList.m_lstLabel[0];
		m_TaskProgress = attrList.m_lstLabel[1];
		m_TaskDesc = attrList.m_lstLabel[2];
		// The whole row is the click target.
		UIEventListener.Get(gameObject).onClick = OnClick;
	}	

	public override void Awake()
	{
		InitInspector();
		OnEnable();
	}

	public override void OnEnable()
	{
		
	}
	
	public void Init(Tab_VipHaoLi vTab,int stageIndex,int taskIndex)
	{
		m_TabVipHaoLiData = vTab;
		m_StageIndex = stageIndex;
		m_TaskIndex = taskIndex;

		CItem item = new CItem();
		// taskIndex selects the same position in RewardIDList, RewardNumberList, TaskList,
		// UiInfoIdList and ParamIdList.
		item.ItemId = m_TabVipHaoLiData.RewardIDList[taskIndex];
		item.ItemCount = m_TabVipHaoLiData.RewardNumberList[taskIndex];
		UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(m_Item);
		itemCtrl.ChangeItem(item, Utils.GetBitNumOfItemShowTypeList(17003));
		itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

		var singleData = GameManager.gameManager.PlayerDataPool.VipHaoliData.Data[m_StageIndex-1].TaskList[m_TaskIndex];
		// The red point appears for SDTS_CLAIMED, the status that OnClick turns into a request;
		// SDTS_GOT shows the finished mark.
		m_RedPoint.SetActive(singleData.Status == (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_CLAIMED); 
		m_Finish.SetActive(singleData.Status == (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_GOT);
		
		// Task names use consecutive string keys, offset by the task index.
		m_TaskName.text = StrDictionary.GetClientDictionaryString( 1662013+taskIndex);
		m_TaskDesc.text = m_TabVipHaoLiData.TaskList[m_TaskIndex];
		// Progress has only two states: an uncompleted task shows 0/1 in red, and any other status
		// shows 1/1 in the parsed hex color.
		m_TaskProgress.text = singleData.Status == (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_UNCOMPLETED?"(0/1)":"(1/1)";
		Color color;
		ColorUtility.TryParseHtmlString("#22BC74",out color);
		m_TaskProgress.color = singleData.Status == (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_UNCOMPLETED? Color.red:color;
	}

	private void OnClick(GameObject go)
	{
		var data = GameManager.gameManager.PlayerDataPool.VipHaoliData;
		//如果没有达成条件，跳相应界面
		
		
		if (data.Data[m_StageIndex-1].TaskList[m_TaskIndex].Status == (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_UNCOMPLETED)
		{
			var gotoUiId = m_TabVipHaoLiData.UiInfoIdList[m_TaskIndex];
			//有时候跳到冲值界面需要传特殊参数（开服七日冲值）
			var tagId = m_TabVipHaoLiData.ParamIdList[m_TaskIndex];//如果需要的参数是int
			// A UI id that is zero or less means no jump, and the click then does nothing.
			if (gotoUiId > 0)
			{
				// A tagId above -1 is cached for the target UI. The tab-select event fires with
				// tagId after the UI shows, whether or not it was cached.
				if (tagId > -1)
				{
					UIManager.AddCacheUIInfoToUI((int)gotoUiId, (int)tagId);
				}
				UIManager.ShowUI((int)gotoUiId, (bSyncc, vParams) =>
				{
					CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect,tagId);
				});
				return;
			}
		}
		//如果达成条件，点一下直接领奖
		else if (data.Data[m_StageIndex-1].TaskList[m_TaskIndex].Status == (int)SAMPLE_DIAMOND_TASK_STATUS.SDTS_CLAIMED)
		{
			CG_VipHaoli_Ask pkg = new CG_VipHaoli_Ask();
			// Sends action 2 with the task index as its parameter; tasks in any other status
			// ignore the click.
			pkg.Action = 2;
			pkg.Param = m_TaskIndex;
			NetworkSystem.Instance.SendMessage(pkg);
		}
	}
}
