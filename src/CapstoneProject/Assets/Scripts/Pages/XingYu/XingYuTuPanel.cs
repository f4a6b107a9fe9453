/*
 * Builds and drives a draggable star map for one Group. Init computes the pan bounds and the
 * group's star ids, then InitInfo copies the player's occupied stars from
 * XingYuRacingManager.StarData, and SetStarUI creates or refreshes one XingYuTuStarItem per
 * visible star under StarParent. A star is visible if it is occupied, if its Type is 0, or if an
 * occupied star whose reward status is past NoGetReward lists it in its Link field. SetStar also
 * picks which star the view centres on. Two events rebuild the map, and each UpdateDrag call pans
 * StarParent and clamps it back inside the bounds on release.
 */
using System.Collections.Generic;
using UnityEngine;
using Shark;
using System.Globalization;

public class XingYuTuPanel : ComponentBase
{
    /// <summary>
    /// Ids of every Tab_StarCraftMap row whose Group equals Group, filled once in Init and walked
    /// by SetStarUI on each rebuild.
    /// </summary>
    private List<int> CurrGroupStarIdList = new List<int>();
    /// <summary>
    /// Star ids from the server's StarData; being listed marks a star as held, while IsOccupyStar
    /// also needs a finished reward status. OccupyStar can append an id that is already present,
    /// and only Contains is used on this list.
    /// </summary>
    private List<int> OccupyStarList = new List<int>();
    /// <summary>
    /// One XingYuTuStarItem per star id. SetStar adds entries and none are removed, so later
    /// rebuilds only call SetUI on items that already exist.
    /// </summary>
    private Dictionary<int, XingYuTuStarItem> StarItemDic = new Dictionary<int, XingYuTuStarItem>();
    /// <summary>
    /// Server unit per occupied star id, read for RewardStatus and kept in step with
    /// OccupyStarList.
    /// </summary>
    private Dictionary<int, SMDStarCraftStarUnit> OccupyStarDic = new Dictionary<int, SMDStarCraftStarUnit>();
    private List<int> NoOccupyStarList = new List<int>();

    public Transform StarParent;
    public UIPanel RootPanel;
    public GameObject StarItemObj;

    /// <summary>
    /// Scratch row reused by the loop in SetStarUI.
    /// </summary>
    private Tab_StarCraftMap tab_StarCraftMap;

    /// <summary>
    /// The Tab_StarCraftSet row for Group, whose edge limits feed the pan bounds in Init.
    /// </summary>
    private Tab_StarCraftSet tab_StarCraftSet;

    public enum StarQuality
    {
        None = -1,
        BuleStar = 2,
        PurpleStar = 3,
        OrangeStar = 4,
        RedStar = 5,
        GoldStar = 6,
    }

    /// <summary>
    /// Chooses both the Tab_StarCraftSet row and which map stars belong to this panel; Init reads
    /// it during Awake.
    /// </summary>
    public int Group = 1;

    //拖拽相关
    private bool IsDrag;
    /// <summary>
    /// Input position from the previous drag step; each pan is the difference from it.
    /// </summary>
    private Vector3 CurrInputPos;
    private float TabMinX;
    private float TabMinY;
    private float TabMaxX;
    private float TabMaxY;
    /// <summary>
    /// Clamp bounds for StarParent.localPosition, computed in Init and applied by
    /// ResetStarParentPos.
    /// </summary>
    private float MinX;
    private float MinY;
    private float MaxX;
    private float MaxY;
    /// <summary>
    /// Multiplier applied in the drag step.
    /// </summary>
    private float speed = 1;

    /// <summary>
    /// Star the view is centred on; 0 means none chosen yet, which lets the next SetStar call take
    /// it outright.
    /// </summary>
    public int CurCenterPointId;
    /// <summary>
    /// Id of the group star whose Type is EstarCraftStarType_Star, found by SetStarUI; if several
    /// match, the last one in CurrGroupStarIdList wins.
    /// </summary>
    private int CenterStarId;

    /// <summary>
    /// Order matters: InitVariables must fill StarParent and RootPanel before Init reads the clip
    /// region and builds star items, and the handlers are registered before Init runs.
    /// </summary>
    public override void Awake()
    {
        InitVariables();
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
        Init();
    }

    public override void Update()
    {
        UpdateDrag();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateOccupyStar, OccupyStar);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateOccupyStar, OccupyStar);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateXingYuData, InitInfo);
    }

    /// <summary>
    /// Removes both event handlers by reusing OnDisable.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Slot 0 of the attribute list is the star container and slot 1 is the item prefab cloned by
    /// SetStar; the UIPanel on this object supplies the clip size for the pan bounds.
    /// </summary>
    private void InitVariables()
    {
        AttributeList attrList = GetAttrList();
        StarParent = attrList.m_lstGameObj[0].transform;
        StarItemObj = attrList.m_lstGameObj[1];
        RootPanel = gameObject.GetComponent<UIPanel>();
    }

    /// <summary>
    /// In the editor the left mouse button stands in for touch; on device only the first touch is
    /// checked, and no touches reads as not pressed.
    /// </summary>
    private bool GetInputTouchDown()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return UnityEngine.Input.GetMouseButtonDown(0);
        }
        Touch[] touchArray = GameManager.gameManager.PhysicHelper.GetTouchs();
        if (touchArray.Length != 0)
        {
            return touchArray[0].phase == TouchPhase.Began;
        }
        return false;
    }

    /// <summary>
    /// A touch that ended or was cancelled both count as a release, so an interrupted touch also
    /// finishes a drag.
    /// </summary>
    private bool GetInputTouchUp()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return UnityEngine.Input.GetMouseButtonUp(0);
        }
        Touch[] touchArray = GameManager.gameManager.PhysicHelper.GetTouchs();
        if (touchArray.Length != 0)
        {
            return touchArray[0].phase == TouchPhase.Ended || touchArray[0].phase == TouchPhase.Canceled;
        }
        return false;
    }

    /// <summary>
    /// On device this takes the first entry from GetTouchPoss.
    /// </summary>
    private Vector3 GetInputTouchPosition()
    {
        if (EnvUtils.IsUnity_Editor())
        {
            return GameManager.gameManager.PhysicHelper.GetInputMousePostion();
        }
        else
        {
            return GameManager.gameManager.PhysicHelper.GetTouchPoss()[0];
        }
    }

    private List<GameObject> GetGameObjectsByRayCastPos(Vector3 pos)
    {
        return GameManager.gameManager.PhysicHelper.GetGameObjectsByRayCastPos(pos);
    }

    /// <summary>
    /// A press starts a drag only if the raycast hits the background collider. Any other hit on
    /// layer 5 cancels it, whichever order the hits arrive in, so presses on widgets over the map
    /// do not pan it.
    /// </summary>
    private void UpdateDrag()
    {
        if (GetInputTouchDown())
        {
            Vector3 mousPos = GetInputTouchPosition();
            List<GameObject> gameObjects = GetGameObjectsByRayCastPos(mousPos);
            for (int i = 0; i < gameObjects.Count; i++)
            {
                GameObject obj = gameObjects[i];
                if (obj.name == "XingYuBGCollider")
                {
                    IsDrag = true;
                    CurrInputPos = GetInputTouchPosition();
                }
                else if (obj.layer == 5)
                {
                    IsDrag = false;
                    break;
                }
            }
        }

        // Release ends the drag and snaps StarParent back inside the bounds; no clamping happens
        // while dragging, so the map can be pulled past its edges.
        if (IsDrag && GetInputTouchUp())
        {
            IsDrag = false;
            ResetStarParentPos();
        }

        // Pans by the input change since the last step and stores the new position as the next
        // reference. Example with speed 1: input moving from (100,200) to (130,190) shifts
        // StarParent by +30 in x and -10 in y.
        if (IsDrag)
        {
            Vector3 mousPos = GetInputTouchPosition();
            float offsetY = mousPos.y - CurrInputPos.y;
            float offsetX = mousPos.x - CurrInputPos.x;
            StarParent.localPosition =
                new Vector3(StarParent.localPosition.x + offsetX * speed,
                StarParent.localPosition.y * speed + offsetY,
                StarParent.localPosition.z);
            CurrInputPos = mousPos;
        }

    }

    /// <summary>
    /// Clamps each axis separately. Example: with MaxX 300 and MinX -440, an x of 350 becomes 300
    /// and an x of -500 becomes -440. If MinY were above MaxY, the later MinY check would win.
    /// </summary>
    private void ResetStarParentPos()
    {
        float x = StarParent.localPosition.x;
        float y = StarParent.localPosition.y;
        if (y >= MaxY)
        {
            y = MaxY;
        }
        if (y <= MinY)
        {
            y = MinY;
        }
        if (x >= MaxX)
        {
            x = MaxX;
        }
        if (x <= MinX)
        {
            x = MinX;
        }
        StarParent.localPosition = new Vector3(x, y, StarParent.localPosition.z);
    }

    /// <summary>
    /// Rebuilds the map from current occupancy. Each group star goes through SetOccupyStar, the
    /// central star is then shown as the default centre, and the view is moved so CurCenterPointId
    /// sits at the panel origin.
    /// </summary>
    private void SetStarUI()
    {
        for (int i = 0; i < CurrGroupStarIdList.Count; i++)
        {
            tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(CurrGroupStarIdList[i]);
            SetOccupyStar(tab_StarCraftMap, false);
            if (tab_StarCraftMap.Type == (int)CEnum.EStarCraftStarType.EstarCraftStarType_Star)
            {
                CenterStarId = tab_StarCraftMap.ID;
            }
        }

        // Passing isDefaultCenterStar as true makes SetStar skip its centre-choice logic, so this
        // call never makes the central star CurCenterPointId.
        SetStar(CenterStarId, false, true);

        // A chosen centre that is occupied with its reward past NoGetReward falls back to the
        // central star.
        if (IsOccupyStar(CurCenterPointId))
        {
            CurCenterPointId = CenterStarId;
        }
        // Negating the item's local position puts that star at the panel centre. This needs an
        // item already in StarItemDic for CurCenterPointId, and the clamp that follows may shift
        // the star off-centre near the map edges.
        StarParent.localPosition = new Vector3(-StarItemDic[CurCenterPointId].transform.localPosition.x, -StarItemDic[CurCenterPointId].transform.localPosition.y, 0);
        ResetStarParentPos();
    }

    /// <summary>
    /// Shows an occupied star. If its reward status is past NoGetReward and this is not a link
    /// call, it also shows every star named in its comma-separated Link list, and the isLink flag
    /// stops the spread after one step. An unoccupied star is shown only when reached through a
    /// link or when its Type is 0. Example: occupied star 5 with a finished reward and Link "6,7"
    /// shows 5, 6 and 7.
    /// </summary>
    private void SetOccupyStar(Tab_StarCraftMap _tab_StarCraftMap, bool isLink)
    {
        int id = 0;
        if (OccupyStarList.Contains(_tab_StarCraftMap.ID))
        {
            SetStar(_tab_StarCraftMap.ID, IsOccupyStar(_tab_StarCraftMap.ID));
            if (!isLink)
            {
                if (OccupyStarDic[_tab_StarCraftMap.ID].RewardStatus != (int)CEnum.EStarCraftStarRewardStatus.ERewardState_NoGetReward)
                {
                    string[] linkArr = _tab_StarCraftMap.Link.Split(',');
                    foreach (var item in linkArr)
                    {
                        // Each Link entry must parse as an integer id, since int.Parse throws on
                        // anything else.
                        id = int.Parse(item);
                        Tab_StarCraftMap tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(id);
                        SetOccupyStar(tab_StarCraftMap, true);
                    }
                }
            }
        }
        else if (isLink || _tab_StarCraftMap.Type == 0)
        {
            SetStar(_tab_StarCraftMap.ID);
        }
    }

    /// <summary>
    /// Creates the star item on first use or refreshes it, then may move CurCenterPointId to this
    /// star. For an unoccupied star the checks run in order: replace an occupied centre, take the
    /// centre if this is the JiJieInfo star, replace a centre with a lower Difficult, and on an
    /// equal Difficult switch on a random draw. An occupied star only takes the centre when
    /// CurCenterPointId is 0.
    /// </summary>
    private void SetStar(int _tab_StarCraftId, bool isOccupy = false, bool isDefaultCenterStar = false)
    {
        if (!StarItemDic.ContainsKey(_tab_StarCraftId))
        {
            Tab_StarCraftMap _tab_StarCraftMap = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(_tab_StarCraftId);
            GameObject obj = NGUITools.AddChild(StarParent.gameObject, StarItemObj);
            string[] pos = _tab_StarCraftMap.Position.Split(',');
            float x = 0;
            float y = 0;
            // Position holds "x,y" and is parsed with the invariant culture, so the decimal point
            // reads the same under any device locale; any other shape leaves the item at (0,0).
            if (pos.Length == 2)
            {
                x = float.Parse(pos[0], CultureInfo.InvariantCulture);
                y = float.Parse(pos[1], CultureInfo.InvariantCulture);
            }
            obj.transform.localPosition = new Vector3(x, y, 0);
            obj.name = _tab_StarCraftMap.ID.ToString();
            XingYuTuStarItem starItem = CheckAndAddComp<XingYuTuStarItem>(obj);
            starItem.SetUI(isOccupy, isDefaultCenterStar, _tab_StarCraftId);
            StarItemDic.Add(_tab_StarCraftId, starItem);
        }
        else
        {
            StarItemDic[_tab_StarCraftId].SetUI(isOccupy, isDefaultCenterStar, _tab_StarCraftId);
        }

        //根据当前星系特点判断CurCenterPointId
        if (!isDefaultCenterStar)
        {
            // The first star seen claims the centre outright.
            if (CurCenterPointId == 0)
            {
                CurCenterPointId = _tab_StarCraftId;
                return;
            }
            Tab_StarCraftMap tab_StarCraftMap1 = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(CurCenterPointId);
            Tab_StarCraftMap tab_StarCraftMap2 = DataInstance<Tab_StarCraftMap>.Instance.GetDataById(_tab_StarCraftId);
            if (!isOccupy)
            {
                //未占领
                if (IsOccupyStar(CurCenterPointId))
                {
                    CurCenterPointId = _tab_StarCraftId;
                    return;
                }
                // A star targeted by the current JiJieInfo takes the centre ahead of the
                // difficulty comparison.
                if (GameManager.gameManager.XingYuRacingManager.JiJieInfo != null
                    && GameManager.gameManager.XingYuRacingManager.JiJieInfo.StarID == _tab_StarCraftId)
                {
                    CurCenterPointId = _tab_StarCraftId;

                    return;
                }
                if (tab_StarCraftMap2.Difficult > tab_StarCraftMap1.Difficult)
                {
                    //不是已占领，比较难度
                    CurCenterPointId = _tab_StarCraftId;
                }
                else if (tab_StarCraftMap2.Difficult == tab_StarCraftMap1.Difficult)
                {
                    // An equal Difficult switches only when RandomHelper.Range(0, 2) returns 1, so
                    // which of two equal stars ends up centred can differ between rebuilds.
                    if (RandomHelper.Instance.Range(0, 2) == 1)
                    {
                        CurCenterPointId = _tab_StarCraftId;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each bound starts from the negated edge limit of the table, is pulled inward by half the
    /// clip size and is pushed outward by the two ClientConfig params. Example: RightLimit 1000,
    /// clip width 1280 and params 50 and 30 give MinX = -1000 + 640 - 80 = -440. The bounds are set
    /// before InitInfo because SetStarUI clamps against them.
    /// </summary>
    private void Init()
    {
        Tab_ClientConfig tab_ClientConfig1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(100001);
        Tab_ClientConfig tab_ClientConfig2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(100002);
        tab_StarCraftSet = DataInstance<Tab_StarCraftSet>.Instance.GetDataById(Group);
        MinX = (0 - tab_StarCraftSet.RightLimit) + (RootPanel.finalClipRegion.z / 2) - tab_ClientConfig1.Param - tab_ClientConfig2.Param;
        MinY = (0 - tab_StarCraftSet.DownLimit) + (RootPanel.finalClipRegion.w / 2) - tab_ClientConfig1.Param - tab_ClientConfig2.Param;
        MaxX = (0 - tab_StarCraftSet.LeftLimit) - (RootPanel.finalClipRegion.z / 2) + tab_ClientConfig1.Param + tab_ClientConfig2.Param;
        MaxY = (0 - tab_StarCraftSet.UpLimit) - (RootPanel.finalClipRegion.w / 2) + tab_ClientConfig1.Param + tab_ClientConfig2.Param;
        foreach (var item in DataInstance<Tab_StarCraftMap>.Instance.GetData())
        {
            if (item.Value.Group == Group)
            {
                CurrGroupStarIdList.Add(item.Key);
            }
        }
        InitInfo();
    }

    /// <summary>
    /// Handler for Event_UpdateOccupyStar. It records the star's server unit if StarData holds one,
    /// then rebuilds the map even when it does not.
    /// </summary>
    private void OccupyStar(int starId)
    {
        SMDStarCraftStarUnit unit = GameManager.gameManager.XingYuRacingManager.StarData.Find(s => s.StarID == starId);
        if (unit != null)
        {
            OccupyStarList.Add(starId);
            OccupyStarDic[starId] = unit;
        }
        SetStarUI();
    }

    /// <summary>
    /// Handler for Event_UpdateXingYuData, also run at the end of Init. It replaces both occupancy
    /// collections with the current contents of StarData, and because Dictionary.Add is used, each
    /// StarID must appear only once.
    /// </summary>
    private void InitInfo()
    {
        OccupyStarList.Clear();
        OccupyStarDic.Clear();
        List<SMDStarCraftStarUnit> starArrData = GameManager.gameManager.XingYuRacingManager.StarData;
        for (int i = 0; i < starArrData.Count; i++)
        {
            OccupyStarList.Add(starArrData[i].StarID);
            OccupyStarDic.Add(starArrData[i].StarID, starArrData[i]);
        }

        SetStarUI();
    }

    /// <summary>
    /// Occupied here means both listed and holding a RewardStatus other than
    /// ERewardState_NoGetReward; the Contains check guards the dictionary lookup.
    /// </summary>
    private bool IsOccupyStar(int starId)
    {
        return OccupyStarList.Contains(starId) && OccupyStarDic[starId].RewardStatus != (int)CEnum.EStarCraftStarRewardStatus.ERewardState_NoGetReward;
    }
}
