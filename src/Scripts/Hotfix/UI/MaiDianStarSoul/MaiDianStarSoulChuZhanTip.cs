/*
 * Shows a popup listing every suit whose level is above zero, so the player can pick which one is
 * deployed. Awake binds the grid and row template, registers the init event, builds the rows and
 * starts a frame timer that drives Update. The init event carries the selected suit id and a slot
 * index. The popup forwards both to each row, which uses the index when sending its request. Each
 * frame, Update looks for a click or touch outside the background collider and closes the popup if
 * it finds one.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class MaiDianStarSoulChuZhanTip : ComponentBase
{
    private UIGrid m_grid;
    private GameObject m_itemGo;
    MaiDianStarSoulData MaiDianStarSoulPanelData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.MaiDianStarSoulPanelData;
        }
    }
    private void InitInspector()
    {
        List<GameObject> gameObjectList = GetAttrList().m_lstGameObj;
        m_grid = gameObjectList[0].GetComponent<UIGrid>();
        m_itemGo = gameObjectList[1];
    }
    public override void Awake()
    {
        InitInspector();
        // OnEnable is called directly so the handler is registered from Awake onward; OnDisable
        // removes it.
        OnEnable();
        InitPanel();
        // The frame timer is what makes Update, and so the outside-click check, run every frame.
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int, int>(EEventType.Event_MaiDianStarSoulChuZhanInit, UpdatePanel);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, int>(EEventType.Event_MaiDianStarSoulChuZhanInit, UpdatePanel);
    }
    public override void Update()
    {
        CheckToClose();
    }
    private void InitPanel()
    {
        for (int i = 0; i < MaiDianStarSoulPanelData.SuitList.Count; i++)
        {
            if (MaiDianStarSoulPanelData.SuitList[i].Level > 0)
            {
                // Each row is a clone of the template under the grid, named with the suit id.
                // Suits at level 0 get no row.
                GameObject obj = NGUITools.AddChild(m_grid.gameObject, m_itemGo, false);
                if (obj != null)
                {
                    obj.name = MaiDianStarSoulPanelData.SuitList[i].Id.ToString();
                    MaiDianStarSoulChuZhanTipItem itemCom = this.CheckAndAddComp<MaiDianStarSoulChuZhanTipItem>(obj, true, null);
                    itemCom.Init(MaiDianStarSoulPanelData.SuitList[i].Id);
                }
            }
        }
        // Reposition lays the children out once, after all rows exist.
        m_grid.Reposition();
    }
    /// <summary>
    /// 更新出战面板
    /// </summary>
    /// <param name="curSelectSuitId">当前选择的Id</param>
    private void UpdatePanel(int curSelectSuitId,int indexId)
    {
        // Only the row whose SuitId equals the chosen id shows its highlight, and every row
        // receives the same index. Example: event (12, 1) highlights suit 12's row and sets
        // ChuZhanIndex to 1 on all rows.
        for (int i = 0; i < m_grid.transform.childCount; i ++)
        {
            GameObject go = m_grid.transform.GetChild(i).gameObject;
            MaiDianStarSoulChuZhanTipItem itemCom = this.CheckAndAddComp<MaiDianStarSoulChuZhanTipItem>(go, true, null);
            itemCom.SetCurTitleActive(itemCom.SuitId == curSelectSuitId);
            itemCom.ChuZhanIndex = indexId;
        }
    }
    /// <summary>
    /// 检查是否点击了面板外的地方关闭页面
    /// </summary>
    private void CheckToClose()
    {
        // Editor and standalone builds use the left mouse button; other platforms read touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isCloseTab = true;
                Vector3 curClickPos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(curClickPos);
                RaycastHit[] hits = Physics.RaycastAll(ray);
                for (int i = 0; i < hits.Length; i++)
                {
                    RaycastHit hit = hits[i];
                    // RaycastAll returns every collider on the ray, so hitting the background
                    // anywhere along it keeps the popup open.
                    if (hit.collider.gameObject.name == "MaiDianStarSoulChuZhanTipBg")
                    {
                        isCloseTab = false;
                        break;
                    }
                }
                if (isCloseTab)
                {
                    OnClickCloseBtn();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool isCloseTab = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    // Any touch that is moving, resting or ending cancels closing for this frame,
                    // and only touches in the other phases are raycast. Example: a single touch
                    // beginning outside the background closes the popup, while a drag never does.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Stationary)
                    {
                        isCloseTab = false;
                        break;
                    }
                    else
                    {
                        Ray ray = UICamera.mainCamera.ScreenPointToRay(touch.position);
                        RaycastHit[] hits = Physics.RaycastAll(ray);
                        for (int j = 0; j < hits.Length; j++)
                        {
                            RaycastHit hit = hits[j];
                            if (hit.collider.gameObject.name == "MaiDianStarSoulChuZhanTipBg")
                            {
                                isCloseTab = false;
                                break;
                            }
                        }
                        if (!isCloseTab)
                        {
                            break;
                        }
                    }
                }
                if (isCloseTab)
                {
                    OnClickCloseBtn();
                }
            }
        }
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundID.GetMountWin);
        UIManager.CloseUI(UIInfo.MaiDianStarSoulChuZhanTip);
    }
}
