/*
 * Lets the player pick one reward for each of up to three slots (red, orange, blue) of a
 * selectable gift, then sends the picks back on close. UpdateInfo runs from an event that carries
 * the gift id and any earlier picks. It fills the slots and opens a default slot. Opening a slot
 * fills the grid with the rewards whose ID divided by 100 equals that slot's select id. Tapping a
 * grid entry only stores a pending pick for that slot; OK commits it and then opens the next empty
 * active slot or closes. All handlers share m_curSelectIndex, the committed ids and the pending
 * ids.
 */
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;
using UnityEngine.Serialization;

public class SpSelectGiftTipUI : ComponentBase
{
	private GameObject m_RedItemRoot;
	private GameObject m_OrangeItemRoot;
	private GameObject m_BlueItemRoot;
	private UIGrid m_grid;
	private GameObject m_itemPre;
	private UIItemCtrl m_RedItem;
	private UIItemCtrl m_OrangeItem;
	private UIItemCtrl m_BlueItem;
	private GameObject m_RedArrow;
	private GameObject m_OrangeArrow;
	private GameObject m_BlueArrow;
	private GameObject m_tips;
	private GameObject m_redAddIcon;
	private GameObject m_orangeAddIcon;
	private GameObject m_blueAddIcon;
	private ItemExplainTipsUILogic m_itemExplainTips;
	private GameObject m_Desc;
	private UILabel m_targetName;
	private UIButton m_OkBtn;

	/// <summary>
	/// Committed reward ids per slot; -1, or any value not above zero, means the slot is empty.
	/// CloseTipUI sends back only these ids, never the pending ones.
	/// </summary>
	private int m_redSelectItemId = -1;
	private int m_orangeSelectItemId = -1;
	private int m_blueSelectItemId = -1;
	/// <summary>
	/// Pending ids set by grid taps; OK copies the open slot's pending id into its committed id.
	/// They are not cleared after a commit or a deselect.
	/// </summary>
	private int m_redSelectItemId_cache = -1;
	private int m_orangeSelectItemId_cache = -1;
	private int m_blueSelectItemId_cache = -1;
	/// <summary>
	/// Open slot: 0 is red, 1 is orange, 2 is blue, and -1 means no slot has been opened yet. The
	/// slot click handlers skip all work when it already equals their index.
	/// </summary>
	private int m_curSelectIndex = -1;

	/// <summary>
	/// Display flags for UIItemCtrl.ChangeItem: bitNum is used for grid entries and bitNum2 for the
	/// three slot icons.
	/// </summary>
	private int bitNum;
	private int bitNum2;

	private Tab_ZiXuanLiBao m_Data;
	private UIItemCtrl m_curSelectItemCtrl;
	private List<Tab_ZiXuanLiBaoReward> curShowDataList = new List<Tab_ZiXuanLiBaoReward>();

	/// <summary>
	/// True when the current gift row gives that slot a positive select id. Set in UpdateInfo, and
	/// used by OnOkBtnClick to decide when every slot is done.
	/// </summary>
	private bool isRedItemActive = true;
	private bool isOrangeItemActive = true;
	private bool isBlueItemActive = true;

	public override void Awake()
	{
		bitNum = Utils.GetBitNumOfItemShowTypeList(16002);
		bitNum2 = Utils.GetBitNumOfItemShowTypeList(16000);
		// The fields must be bound before OnEnable registers UpdateInfo, because that handler
		// touches them.
		InitInspector();
		OnEnable();
	}

	private void InitInspector()
	{
		// Elements are read by fixed position, so the order of the prefab's attribute lists must
		// match these indices.
		var attrList = GetAttrList();
		var lstGo = attrList.m_lstGameObj;
		m_RedItemRoot = lstGo[0];
		m_OrangeItemRoot = lstGo[1];
		m_BlueItemRoot = lstGo[2];
		m_grid = lstGo[3].GetComponent<UIGrid>();
		m_itemPre = lstGo[4];
		m_RedItem = CheckAndAddComp<UIItemCtrl>(lstGo[5]);
		m_OrangeItem = CheckAndAddComp<UIItemCtrl>(lstGo[6]);
		m_BlueItem = CheckAndAddComp<UIItemCtrl>(lstGo[7]);
		m_RedArrow = lstGo[8];
		m_OrangeArrow = lstGo[9];
		m_BlueArrow = lstGo[10];
		m_tips = lstGo[11];
		var titleCtrl = CheckAndAddComp<UICommonTitle>(lstGo[12]);
		titleCtrl.Init(862, true, false, MONEYTYPE.MONEYTYPE_BindMoney,
			MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
		m_redAddIcon = lstGo[13];
		m_orangeAddIcon = lstGo[14];
		m_blueAddIcon = lstGo[15];
		m_itemExplainTips = CheckAndAddComp<ItemExplainTipsUILogic>(lstGo[16]);
		m_Desc = lstGo[17];
		m_targetName = attrList.m_lstLabel[0];
		var lstBtn = attrList.m_lstUIButton;
		lstBtn[0].onClick.Add(new EventDelegate(OnCancleBtnClick));
		m_OkBtn = lstBtn[1];
		m_OkBtn.onClick.Add(new EventDelegate(OnOkBtnClick));
		// Stays disabled until a grid entry is tapped; OnBagItemBtnClick enables it only while an
		// entry is selected.
		m_OkBtn.isEnabled = false;
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int /*id*/, List<int> /*selectId*/>(EEventType.Event_SpSelectGiftSendInfoToTipUI, UpdateInfo);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int /*id*/, List<int> /*selectId*/>(EEventType.Event_SpSelectGiftSendInfoToTipUI, UpdateInfo);
	}

	/// <summary>
	/// Event handler: id picks the Tab_ZiXuanLiBao row and selectList holds reward ids already
	/// chosen. SelectIDList is indexed 0 to 2, so it needs at least three entries.
	/// </summary>
	private void UpdateInfo(int id, List<int> selectList)
	{
		m_Data = DataInstance<Tab_ZiXuanLiBao>.Instance.GetDataById(id);
		isRedItemActive = m_Data.SelectIDList[0] > 0;
		isOrangeItemActive = m_Data.SelectIDList[1] > 0;
		isBlueItemActive = m_Data.SelectIDList[2] > 0;
		m_RedItemRoot.SetActive(isRedItemActive);
		m_OrangeItemRoot.SetActive(isOrangeItemActive);
		m_BlueItemRoot.SetActive(isBlueItemActive);

		//如果条件达成
		if (selectList.Count > 0)
		{
			for (int i = 0; i < selectList.Count; i++)
			{
				// Entries that are zero or negative are placeholders and are skipped.
				if (selectList[i] <= 0)
				{
					continue;
				}

				var data = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.GetDataById(selectList[i]);
				CItem item = new CItem();
				item.ItemId = data.ItemID;
				item.ItemCount = data.ItemNum;
				// A reward's group is its id divided by 100 with integer division, so reward 30105
				// gives 301, which is compared with SelectIDList. An id that matches neither the
				// red nor the orange group goes to the blue slot.
				var classify = selectList[i] / 100;
				if (classify == m_Data.SelectIDList[0])
				{
					m_RedItem.ChangeItem(item, bitNum2);
					var btn = m_RedItem.transform.GetComponent<UIButton>();
					// Clearing before adding stops repeated UpdateInfo calls from stacking
					// duplicate click handlers.
					btn.onClick.Clear();
					EventDelegate.Add(btn.onClick, OnRedItemBtnClick);

					m_redSelectItemId = selectList[i];
					m_redAddIcon.SetActive(false);
				}
				else if (classify == m_Data.SelectIDList[1])
				{
					m_OrangeItem.ChangeItem(item, bitNum2);
					var btn = m_OrangeItem.transform.GetComponent<UIButton>();
					btn.onClick.Clear();
					EventDelegate.Add(btn.onClick, OnOrangeItemBtnClick);

					m_orangeSelectItemId = selectList[i];
					m_orangeAddIcon.SetActive(false);
				}
				else
				{
					m_BlueItem.ChangeItem(item, bitNum2);
					var btn = m_BlueItem.transform.GetComponent<UIButton>();
					btn.onClick.Clear();
					EventDelegate.Add(btn.onClick, OnBlueItemBtnClick);

					m_blueSelectItemId = selectList[i];
					m_blueAddIcon.SetActive(false);
				}
			}
		}

		// The committed ids are not reset at the start of this method, so a slot keeps the value
		// from an earlier call unless it is overwritten above. Only slots that are still empty are
		// reset to the add icon here.
		if (m_redSelectItemId <= 0)
		{
			m_RedItem.ChangeItem(null, bitNum2);
			var btn = m_RedItem.transform.GetComponent<UIButton>();
			btn.onClick.Clear();
			EventDelegate.Add(btn.onClick, OnRedItemBtnClick);
			m_redAddIcon.SetActive(true);
		}

		if (m_orangeSelectItemId <= 0)
		{
			m_OrangeItem.ChangeItem(null, bitNum2);
			var btn = m_OrangeItem.transform.GetComponent<UIButton>();
			btn.onClick.Clear();
			EventDelegate.Add(btn.onClick, OnOrangeItemBtnClick);
			m_orangeAddIcon.SetActive(true);
		}

		if (m_blueSelectItemId <= 0)
		{
			m_BlueItem.ChangeItem(null, bitNum2);
			var btn = m_BlueItem.transform.GetComponent<UIButton>();
			btn.onClick.Clear();
			EventDelegate.Add(btn.onClick, OnBlueItemBtnClick);
			m_blueAddIcon.SetActive(true);
		}

		m_grid.Reposition();

		//默认选择第一个可以选择的
		switch ((GameManager.gameManager.PlayerDataPool.CurSpSelectGiftIndex))
		{
			// The slot index remembered in player data takes priority. Any other value opens the
			// first active slot in red, orange, blue order, and falls back to blue.
			case 0:
				OnRedItemBtnClick();
				break;
			case 1:
				OnOrangeItemBtnClick();
				break;
			case 2:
				OnBlueItemBtnClick();
				break;
			default:
				if (isRedItemActive)
				{
					OnRedItemBtnClick();
				}
				else if (isOrangeItemActive)
				{
					OnOrangeItemBtnClick();
				}
				else
				{
					OnBlueItemBtnClick();
				}

				break;
		}

		// Runs after the default slot is opened so that the tips, description and add icon match
		// that slot.
		UpdateItemShowInfo();
	}

	/// <summary>
	/// Syncs the panel with the open slot's committed id. An empty slot shows the tips and the add
	/// icon; a filled slot shows the description and its arrow and redraws its icon from the reward
	/// table. This method never enables OK; it disables it when the open slot is empty or no slot
	/// is open.
	/// </summary>
	private void UpdateItemShowInfo()
	{
		bool b = false; //标记之前是否选了物品
		switch (m_curSelectIndex)
		{
			case 0:
			{
				if (m_redSelectItemId <= 0)
				{
					m_tips.gameObject.SetActive(true);
					m_Desc.SetActive(false);
					m_redAddIcon.SetActive(true);
				}
				else
				{
					m_redAddIcon.SetActive(false);
					m_tips.gameObject.SetActive(false);
					m_Desc.SetActive(true);
					b = true;
					m_RedArrow.SetActive(true);
					m_OrangeArrow.SetActive(false);
					m_BlueArrow.SetActive(false);
					var data = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.GetDataById(m_redSelectItemId);
					CItem item = new CItem();
					item.ItemId = data.ItemID;
					item.ItemCount = data.ItemNum;
					m_RedItem.ChangeItem(item, bitNum2);
				}

				break;
			}
			case 1:
			{
				if (m_orangeSelectItemId <= 0)
				{
					m_tips.gameObject.SetActive(true);
					m_Desc.SetActive(false);
					m_orangeAddIcon.SetActive(true);
				}
				else
				{
					m_orangeAddIcon.SetActive(false);
					m_tips.gameObject.SetActive(false);
					m_Desc.SetActive(true);
					b = true;
					m_RedArrow.SetActive(false);
					m_OrangeArrow.SetActive(true);
					m_BlueArrow.SetActive(false);
					var data = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.GetDataById(m_orangeSelectItemId);
					CItem item = new CItem();
					item.ItemId = data.ItemID;
					item.ItemCount = data.ItemNum;
					m_OrangeItem.ChangeItem(item, bitNum2);
				}

				break;
			}
			case 2:
			{
				if (m_blueSelectItemId <= 0)
				{
					m_tips.gameObject.SetActive(true);
					m_Desc.SetActive(false);
					m_blueAddIcon.SetActive(true);
				}
				else
				{
					m_blueAddIcon.SetActive(false);
					m_tips.gameObject.SetActive(false);
					m_Desc.SetActive(true);
					b = true;
					m_RedArrow.SetActive(false);
					m_OrangeArrow.SetActive(false);
					m_BlueArrow.SetActive(true);
					var data = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.GetDataById(m_blueSelectItemId);
					CItem item = new CItem();
					item.ItemId = data.ItemID;
					item.ItemCount = data.ItemNum;
					m_BlueItem.ChangeItem(item, bitNum2);
				}

				break;
			}
		}

		if (!b)
		{
			m_OkBtn.isEnabled = false;
		}
	}

	private void OnCancleBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		CloseTipUI();
	}

	/// <summary>
	/// Sends the gift id and the committed ids in red, orange, blue order, leaving out empty slots,
	/// then closes UI 862. It reads m_Data, so UpdateInfo must have run first.
	/// </summary>
	private void CloseTipUI()
	{
		List<int> list = new List<int>();
		if (m_redSelectItemId > 0)
		{
			list.Add(m_redSelectItemId);
		}

		if (m_orangeSelectItemId > 0)
		{
			list.Add(m_orangeSelectItemId);
		}

		if (m_blueSelectItemId > 0)
		{
			list.Add(m_blueSelectItemId);
		}

		CEventManager.Instance.FireEvent(EEventType.Event_SpSelectGiftSendInfoToNormalUI, m_Data.ID, list);
		UIManager.CloseUI(862);
	}

	private void OnOkBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Commits the open slot's pending pick. If no grid entry was tapped for that slot, the
		// pending -1 is copied and the slot stays empty.
		switch (m_curSelectIndex)
		{
			case 0:
				m_redSelectItemId = m_redSelectItemId_cache;
				break;
			case 1:
				m_orangeSelectItemId = m_orangeSelectItemId_cache;
				break;
			case 2:
				m_blueSelectItemId = m_blueSelectItemId_cache;
				break;
		}

		UpdateItemShowInfo();

		//如果一键点击进来，判断三个选框的状态，如果没全选几个，就切换到下一个没有选择的
		if ((!isRedItemActive || (isRedItemActive && m_redSelectItemId > 0)) && (!isOrangeItemActive || (isOrangeItemActive && m_orangeSelectItemId > 0)) && (!isBlueItemActive || (isBlueItemActive && m_blueSelectItemId > 0)))
		{
			// Closes once every active slot is filled; inactive slots count as done.
			CloseTipUI();
			return;
		}

		// Otherwise opens another slot: from red it tries orange then blue, from orange it tries
		// red then blue, and from blue it tries red then orange. It takes the second choice when
		// the first is inactive or already filled.
		switch (m_curSelectIndex)
		{
			case 0:
				if (isOrangeItemActive)
				{
					if (m_orangeSelectItemId > 0)
					{
						OnBlueItemBtnClick();
					}
					else
					{
						OnOrangeItemBtnClick();
					}
				}
				else if (isBlueItemActive && m_blueSelectItemId <= 0)
				{
					OnBlueItemBtnClick();
				}

				break;
			case 1:
				if (isRedItemActive)
				{
					if (m_redSelectItemId > 0)
					{
						OnBlueItemBtnClick();
					}
					else
					{
						OnRedItemBtnClick();
					}
				}
				else if (isBlueItemActive && m_blueSelectItemId <= 0)
				{
					OnBlueItemBtnClick();
				}

				break;
			case 2:
				if (isRedItemActive)
				{
					if (m_redSelectItemId > 0)
					{
						OnOrangeItemBtnClick();
					}
					else
					{
						OnRedItemBtnClick();
					}
				}
				else if (isOrangeItemActive && m_orangeSelectItemId <= 0)
				{
					OnOrangeItemBtnClick();
				}

				break;
		}
		
		//后面也可能用来判断其他的，所以任何地方调用上面switch后都刷新一下
		UpdateItemShowInfo();
	}

	//红色装备的点击回调
	private void OnRedItemBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// Clicking the slot that is already open only plays the sound, so the grid is not rebuilt.
		if (m_curSelectIndex == 0)
		{
			return;
		}

		m_curSelectIndex = 0;
		m_RedArrow.SetActive(true);
		m_OrangeArrow.SetActive(false);
		m_BlueArrow.SetActive(false);
		// Lists the red group's rewards. An inactive slot passes a non-positive id, and the grid
		// is then left unchanged.
		UpdateRightPanel(m_Data.SelectIDList[0]);
	}

	//橙色装备的点击回调
	private void OnOrangeItemBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (m_curSelectIndex == 1)
		{
			return;
		}

		m_curSelectIndex = 1;
		m_RedArrow.SetActive(false);
		m_OrangeArrow.SetActive(true);
		m_BlueArrow.SetActive(false);
		UpdateRightPanel(m_Data.SelectIDList[1]);
	}

	//蓝色装备的点击回调
	private void OnBlueItemBtnClick()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		if (m_curSelectIndex == 2)
		{
			return;
		}

		m_curSelectIndex = 2;
		m_RedArrow.SetActive(false);
		m_OrangeArrow.SetActive(false);
		m_BlueArrow.SetActive(true);
		UpdateRightPanel(m_Data.SelectIDList[2]);
	}

	/// <summary>
	/// Fills the grid with each reward-table row whose ID divided by 100 equals itemIndex. Existing
	/// grid children are reused by position, m_itemPre is instantiated when more are needed, and
	/// surplus children are hidden rather than destroyed.
	/// </summary>
	private void UpdateRightPanel(int itemIndex)
	{
		if (itemIndex <= 0)
		{
			return;
		}

		var totalDatas = DataInstance<Tab_ZiXuanLiBaoReward>.Instance.ListData;
		curShowDataList.Clear();
		for (int i = 0; i < totalDatas.Count; i++)
		{
			if (totalDatas[i].ID / 100 == itemIndex)
			{
				curShowDataList.Add(totalDatas[i]);
			}
		}

		for (int i = 0; i < curShowDataList.Count; i++)
		{
			GameObject tmpGo;
			if (i < m_grid.transform.childCount)
			{
				tmpGo = m_grid.transform.GetChild(i).gameObject;
				if (tmpGo.activeSelf == false)
				{
					tmpGo.SetActive(true);
				}

				// The reward ID is stored as the object name so that OnBagItemBtnClick can parse
				// it back to find the slot.
				tmpGo.name = curShowDataList[i].ID.ToString();
				var item = new CItem();
				item.ItemId = curShowDataList[i].ItemID;
				item.ItemCount = curShowDataList[i].ItemNum;
				var itemCtrl = CheckAndAddComp<UIItemCtrl>(tmpGo);
				itemCtrl.ChangeItem(item, bitNum);
				itemCtrl.SetSelect(false);
				// The reused control has just been set to unselected, so any stored reference to
				// it is dropped as well.
				if (m_curSelectItemCtrl == itemCtrl)
				{
					m_curSelectItemCtrl = null;
				}

				// Marks the entry that matches the open slot's committed id as selected and shows
				// its quality-colored name and its explanation.
				switch (m_curSelectIndex)
				{
					case 0:
					{
						if (m_redSelectItemId == curShowDataList[i].ID)
						{
							itemCtrl.SetSelect(true);
							m_curSelectItemCtrl = itemCtrl;
							if (itemCtrl.Item != null)
							{
								m_tips.gameObject.SetActive(false);
								m_Desc.SetActive(true);
								var tmpData = itemCtrl.Item.GetCommonItemTab;
								m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
								                    tmpData.Name;
								m_itemExplainTips.Init(tmpData);
							}
							else
							{
								m_tips.gameObject.SetActive(true);
								m_Desc.SetActive(false);
							}
						}

						break;
					}
					case 1:
					{
						if (m_orangeSelectItemId == curShowDataList[i].ID)
						{
							itemCtrl.SetSelect(true);
							m_curSelectItemCtrl = itemCtrl;
							if (itemCtrl.Item != null)
							{
								m_tips.gameObject.SetActive(false);
								m_Desc.SetActive(true);
								var tmpData = itemCtrl.Item.GetCommonItemTab;
								m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
								                    tmpData.Name;
								m_itemExplainTips.Init(tmpData);
							}
							else
							{
								m_tips.gameObject.SetActive(true);
								m_Desc.SetActive(false);
							}
						}

						break;
					}
					case 2:
					{
						if (m_blueSelectItemId == curShowDataList[i].ID)
						{
							itemCtrl.SetSelect(true);
							m_curSelectItemCtrl = itemCtrl;
							if (itemCtrl.Item != null)
							{
								m_tips.gameObject.SetActive(false);
								m_Desc.SetActive(true);
								var tmpData = itemCtrl.Item.GetCommonItemTab;
								m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
								                    tmpData.Name;
								m_itemExplainTips.Init(tmpData);
							}
							else
							{
								m_tips.gameObject.SetActive(true);
								m_Desc.SetActive(false);
							}
						}

						break;
					}
				}

				// The prefab's button click list is cleared so that taps reach only
				// OnBagItemBtnClick.
				itemCtrl.transform.GetComponent<UIButton>().onClick.Clear();
				UIEventListener.Get(tmpGo).onClick = OnBagItemBtnClick;
			}
			else
			{
				// There are more rewards than existing children, so a new entry is created from
				// the template.
				GameObject go = NGUITools.AddChild(m_grid.gameObject, m_itemPre);
				go.name = curShowDataList[i].ID.ToString();
				var item = new CItem();
				item.ItemId = curShowDataList[i].ItemID;
				item.ItemCount = curShowDataList[i].ItemNum;
				var itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
				itemCtrl.ChangeItem(item, bitNum);
				itemCtrl.SetSelect(false);
				switch (m_curSelectIndex)
				{
					case 0:
					{
						if (m_redSelectItemId == curShowDataList[i].ID)
						{
							itemCtrl.SetSelect(true);
							m_curSelectItemCtrl = itemCtrl;
							if (itemCtrl.Item != null)
							{
								m_tips.gameObject.SetActive(false);
								m_Desc.SetActive(true);
								var tmpData = itemCtrl.Item.GetCommonItemTab;
								m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
								                    tmpData.Name;
								m_itemExplainTips.Init(tmpData);
							}
							else
							{
								m_tips.gameObject.SetActive(true);
								m_Desc.SetActive(false);
							}
						}

						break;
					}
					case 1:
					{
						if (m_orangeSelectItemId == curShowDataList[i].ID)
						{
							itemCtrl.SetSelect(true);
							m_curSelectItemCtrl = itemCtrl;
							if (itemCtrl.Item != null)
							{
								m_tips.gameObject.SetActive(false);
								m_Desc.SetActive(true);
								var tmpData = itemCtrl.Item.GetCommonItemTab;
								m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
								                    tmpData.Name;
								m_itemExplainTips.Init(tmpData);
							}
							else
							{
								m_tips.gameObject.SetActive(true);
								m_Desc.SetActive(false);
							}
						}

						break;
					}
					case 2:
					{
						if (m_blueSelectItemId == curShowDataList[i].ID)
						{
							itemCtrl.SetSelect(true);
							m_curSelectItemCtrl = itemCtrl;
							if (itemCtrl.Item != null)
							{
								m_tips.gameObject.SetActive(false);
								m_Desc.SetActive(true);
								var tmpData = itemCtrl.Item.GetCommonItemTab;
								m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
								                    tmpData.Name;
								m_itemExplainTips.Init(tmpData);
							}
							else
							{
								m_tips.gameObject.SetActive(true);
								m_Desc.SetActive(false);
							}
						}

						break;
					}
				}

				itemCtrl.transform.GetComponent<UIButton>().onClick.Clear();
				UIEventListener.Get(go).onClick = OnBagItemBtnClick;
			}
		}

		//关了之前有的
		for (int i = curShowDataList.Count; i < m_grid.transform.childCount; i++)
		{
			m_grid.transform.GetChild(i).gameObject.SetActive(false);
		}

		m_grid.Reposition();
	}

	/// <summary>
	/// Toggles a grid entry. Selecting an entry deselects the previous one, stores the parsed id as
	/// the pending pick of the slot whose select id equals id / 100 (nothing is stored when no slot
	/// matches) and shows its details. Tapping the selected entry deselects it. OK is enabled
	/// exactly while an entry is selected.
	/// </summary>
	public void OnBagItemBtnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		var itemCtrl = CheckAndAddComp<UIItemCtrl>(go);
		if (itemCtrl == null)
		{
			return;
		}

		if (itemCtrl.Item == null)
		{
			return;
		}

		if (!itemCtrl.IsSelect)
		{
			if (m_curSelectItemCtrl != itemCtrl)
			{
				if (m_curSelectItemCtrl != null)
				{
					m_curSelectItemCtrl.SetSelect(false);
				}

				itemCtrl.SetSelect(true);
				m_curSelectItemCtrl = itemCtrl;
				int id;
				// Example: the name "30105" gives 301, and if SelectIDList[1] is 301 it becomes
				// the orange pending pick.
				if (int.TryParse(go.name, out id))
				{
					if (id / 100 == m_Data.SelectIDList[0])
					{
						m_redSelectItemId_cache = id;
					}
					else if (id / 100 == m_Data.SelectIDList[1])
					{
						m_orangeSelectItemId_cache = id;
					}
					else if (id / 100 == m_Data.SelectIDList[2])
					{
						m_blueSelectItemId_cache = id;
					}
				}

				if (itemCtrl.Item != null)
				{
					m_tips.gameObject.SetActive(false);
					m_Desc.SetActive(true);
					var tmpData = itemCtrl.Item.GetCommonItemTab;
					m_targetName.text = Utils.GetFellowNameColor(tmpData.Quality) +
					                    tmpData.Name;
					m_itemExplainTips.Init(tmpData);
				}
				else
				{
					m_tips.gameObject.SetActive(true);
					m_Desc.SetActive(false);
				}
			}
		}
		else
		{
			itemCtrl.SetSelect(false);
			m_curSelectItemCtrl = null;
		}

		m_OkBtn.isEnabled = m_curSelectItemCtrl != null;
	}
}
