/*
 * Drives the expandable bottom-right function menu. On wake it copies the menu table and sorts it
 * by SortId, builds a 6×6 cell layout, registers its event handlers and builds the item grid.
 * CommonUpdateMenuList creates one child per table row once. It then fills the leading slots with
 * rows whose function is open and hides the rest. The click and interrupt handlers flip m_bIsOpen
 * and, depending on whether the main player is flying, swap the fly UI or move the skill panel
 * tween, before ShowMenu or HideMenu run the menu's position and alpha tweens.
 */
using Protocol;
using Shark;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
/// <summary>
/// 右下角Menu响应控制
/// </summary>

public class BottomRightMenuLogic : ComponentBase
{
    #region 每一个机能格子坐标
    List<Vector3> eachLineItemsList = new List<Vector3>() ; //服务器索引 (这里的游戏机能的顺序跟策略背包道具的索引顺序一致)
    /// <summary>
    /// Filled by InitMenuPosArr in row-major order, so entry k is (-66*(k/6), -76*(k%6)); e.g. k=30
    /// is (-330, 0).
    /// </summary>
    List<Vector3> m_MenuPosList = new List<Vector3>();
    //第i行 第j个 = 传入的索引 索引
    Vector3[,] m_MenuPosArr = new Vector3[6, 6]
    {
        {new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0)},
        {new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0)},
        {new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0)},
        {new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0)},
        {new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0)},
        {new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0),new Vector3(0,0,0)},
    };

    //每一个坐标对应的道具的索引值
    int[,] m_PosIndexArr = new int[,]
    {
        {30,24,18,12,6,0},
        {31,25,19,13,7,1},
        {32,26,20,14,8,2},
        {33,27,21,15,9,3},
        {34,28,22,16,10,4},
        {35,29,23,17,11,5},
    };

    //本是位置的索引值顺序
    int[,] m_OriginIndexArr = new int[,]{
        {30,24,18,12,6,0},
        {31,25,19,13,7,1},
        {32,26,20,14,8,2},
        {33,27,21,15,9,3},
        {34,28,22,16,10,4},
        {35,29,23,17,11,5},
    };

    /// <summary>
    /// GetMenuPos sets a cell to 1 once an item has been placed there; nothing here resets it.
    /// </summary>
    int[,] m_isHasItemArr = new int[6, 6];
    #endregion



    //是否外圈
    public bool IsOpen 
    {
        get
        {
            return m_bIsOpen;
        }
    }
    /// <summary>
    /// Only the click and interrupt handlers change this flag; IsOpen exposes it read-only.
    /// </summary>
    private bool m_bIsOpen;
    //菜单打开 关闭
    private TweenPosition m_SkillTp;
    private TweenAlpha m_SkillTa;
    private TweenPosition m_MenuTp;
    private TweenAlpha m_MenuTa;
    //机能格子Group
    private UIGrid m_MenuGrid;
    //格子的Transform
    private Transform m_MenuGridTr;
    //格子的Prefab
    private GameObject m_MenuItemObj;
    //底部背景板
    private GameObject m_bgGo;
    //机能菜单主界面图集
    private UIAtlas m_mainuiAtlas;
    //右下角描述表数据
    private List<Tab_BottomRightMenu> m_MenuDataList;

    /// <summary>
    /// 界面对象初始化
    /// </summary>
    private void InitInspector()
    {
        // Depends on the inspector list order: 0 skill panel tween, 1 atlas, 2 menu root holding
        // both the position and alpha tweens, 3 grid, 4 item prefab.
        List<GameObject> list = GetAttrList().m_lstGameObj;

        m_SkillTp = list[0].GetComponent<TweenPosition>();
        m_SkillTp.onFinished.Add(new EventDelegate(OnTweenEnd_Skill));
        m_mainuiAtlas = list[1].GetComponent<UIAtlas>();
        m_MenuTp = list[2].GetComponent<TweenPosition>();
        m_MenuTa = list[2].GetComponent<TweenAlpha>();

        m_MenuGrid = list[3].GetComponent<UIGrid>();
        m_MenuGridTr = m_MenuGrid.transform;

        m_MenuItemObj = list[4];
    }

    public override void Awake()
    {
        InitInspector();

        //初始化右下角的表数据
        m_MenuDataList = new List<Tab_BottomRightMenu>();
        List<Tab_BottomRightMenu> configList = DataInstance<Tab_BottomRightMenu>.Instance.ListData;
        for (int i = 0; i < configList.Count; i++)
        {
            m_MenuDataList.Add(configList[i]);
        }
        // Ascending SortId; this order decides which grid slot each opened function takes.
        m_MenuDataList.Sort((Tab_BottomRightMenu left, Tab_BottomRightMenu right) =>
        {
            return left.SortId - right.SortId;
        });
        //初始化格子的坐标数组
        InitMenuPosArr();
        // The layout is built before Start, since CommonUpdateMenuList places items through
        // GetMenuPos. OnEnable and Start are called directly so handlers are registered and the
        // grid is built as soon as the component wakes.
        OnEnable();
        Start();
    }

    private void Start()
    {
        //管理右下角每一个小的按钮的显示隐藏
        CommonUpdateMenuList();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_BottomRightBtnOnClick, BottomRightBtnOnClick);//点击人物右下角 展开机能
        CEventManager.Instance.RegisterEvent(EEventType.Event_CommonUpdateMenuList, CommonUpdateMenuList);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseBottomRightMenuByFly);//任务或其他打断 取消展开状态
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_BottomRightBtnOnClick, BottomRightBtnOnClick);//点击人物右下角 展开机能
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CommonUpdateMenuList, CommonUpdateMenuList);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBottomRightMenuByFly, CloseBottomRightMenuByFly);//任务或其他打断 取消展开状态
    }

    public override void OnDestroy()
    {
        // Unregisters the three handlers so a destroyed instance stops receiving events.
        OnDisable();
    }

    /// <summary>
    /// 移动/操作视野时取消展开状态
    /// </summary>
    void CloseBottomRightMenuByFly()
    {
        // Does nothing when the menu is already closed.
        if (m_bIsOpen)
        {
            // While the new-player guide needs the UI, the menu stays open and the flag is left
            // untouched.
            if (GameManager.gameManager.GuideManager.ShowNeedUI())
            {//如果满足新引导条件 处理引导开启判断
                return;
            }
            m_bIsOpen = false;
            // Flying players get the fly root back; otherwise the skill panel tween plays forward
            // and the blood effect is re-enabled, undoing what opening did.
            if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowFlyRoot);
            }
            else
            {
                m_SkillTp.PlayForward();
                CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, true);
            }
            HideMenu();
        }
    }

    /// <summary>
    /// 点击人物右下角 展开机能
    /// </summary>
    void BottomRightBtnOnClick()
    {
        // Toggles the menu. The flying branch swaps the fly root UI, while the grounded branch
        // moves the skill panel, reversing its tween when opening and playing it forward when
        // closing.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsFlying)
        {//处于飞行状态显示/隐藏
            if (m_bIsOpen)
            {
                m_bIsOpen = false;
                CEventManager.Instance.FireEvent(EEventType.Event_ShowFlyRoot);
                HideMenu();
            }
            else
            {
                m_bIsOpen = true;
                CEventManager.Instance.FireEvent(EEventType.Event_CloseFlyRoot);
                CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
                ShowMenu();
                //第一次打开菜单时请求成就列表
                if (GameManager.gameManager.PlayerDataPool.HonorData.IsFirstTimeRequest)
                {
                    // Clearing the flag before the request means later openings skip the
                    // achievement request.
                    GameManager.gameManager.PlayerDataPool.HonorData.IsFirstTimeRequest = false;
                    GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();
                }
            }
        }
        else
        {

            if (m_bIsOpen)
            {
                m_bIsOpen = false;
                m_SkillTp.PlayForward();
                CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, true);
                HideMenu();
            }
            else
            {
                m_bIsOpen = true;
                m_SkillTp.PlayReverse();
                ShowMenu();
                //第一次打开菜单时请求成就列表
                if (GameManager.gameManager.PlayerDataPool.HonorData.IsFirstTimeRequest)
                {
                    GameManager.gameManager.PlayerDataPool.HonorData.IsFirstTimeRequest = false;
                    GameManager.gameManager.PlayerDataPool.HonorData.RequestAchievementList();
                }
                CEventManager.Instance.FireEvent(EEventType.Event_ControlMenuEffect_Blood, false);
            }
        }
    }

    public void OnTweenEnd_Skill()
    {
    }

    /// <summary>
    /// 初始化格子的坐标数组
    /// </summary>
    public void InitMenuPosArr()
    {
        for (int i = 0; i < 6; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                // Entry k=i*6+j sits i cells left (66 units each) and j cells down (76 units each)
                // from the origin.
                Vector3 eachPos = new Vector3((-1 * i) * 66, (-1 * j) * 76, 0);
                m_MenuPosList.Add(eachPos);
            }
        }

        for (int i = 0; i < 6; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                // Remapping through m_OriginIndexArr makes row i sit at height -76*i and column j
                // at x -66*(5-j); e.g. [0,5] holds 0, giving (0,0), and [5,0] holds 35, giving
                // (-330,-380).
                int pos = m_OriginIndexArr[i, j];
                Vector3 posData = m_MenuPosList[pos];
                m_MenuPosArr[i, j] = posData;
            }
        }
    }

    /// <summary>
    /// 获取格子的位置 2020 调节机能栏 格子出现位置及顺序
    /// </summary>
    /// <param name="nIndex">游戏机能表里的索引</param>
    /// <returns></returns>
    Vector3 GetMenuPos(int nIndex)
    {
        // Indices 0–5 fill the rightmost column top to bottom, 6–11 the next column left, and so
        // on; e.g. nIndex 7 is found at [1,4], position (-66,-76).
        for (int i = 0; i < 6; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                if (m_PosIndexArr[i, j] == nIndex)
                {
                    m_isHasItemArr[i, j] = 1;
                    return m_MenuPosArr[i, j];
                }
            }
        }
        // Indices outside 0–35 fall back to the origin, the same spot as index 0, and mark no
        // cell.
        return Vector3.zero;
    }

    /// <summary>
    /// 服务器版和引导使用
    /// </summary>
    /// <param name="nIndex"></param>
    /// <returns></returns>
    int GetMenuColIndex(int nIndex)
    {
        // Returns the first array index of the matching cell, which equals nIndex % 6 for 0–35
        // (e.g. 8 is at [2,4], giving 2), or 0 when not found.
        for (int i = 0; i < 6; i++)
        {
            for (int j = 0; j < 6; j++)
            {
                if (m_PosIndexArr[i, j] == nIndex)
                {
                    return i;
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 初始化右下角的格子
    /// </summary>
    private void CommonUpdateMenuList()
    {
        // Children are created only once, one per table row whether or not its function is open,
        // and keep their slot positions afterwards.
        if (m_MenuGridTr.childCount == 0)  //如果孩子节点为0的话 添加孩子节点
        {
            GameObject obj = m_MenuGrid.gameObject;
            for (int i = 0; i < m_MenuDataList.Count; i++)
            {
                GameObject itemObj = NGUITools.AddChild(obj, m_MenuItemObj);
                itemObj.transform.localPosition = GetMenuPos(i);
            }
        }

        List<Tab_BottomRightMenu> menuDataList = new List<Tab_BottomRightMenu>();
        //获取客户端功能列表
        byte[] functionOpen = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        for (int i = 0; i < m_MenuDataList.Count; i++)
        {
            Tab_BottomRightMenu dataMenu = m_MenuDataList[i];
            // A row is shown when its function bit is set in the player's open-function bytes, or
            // when its FunctionBaseID is -1.
            if (BitOperator.GetBitFlag(functionOpen, dataMenu.FunctionBaseID) || dataMenu.FunctionBaseID == -1)
            {//判断开启
                menuDataList.Add(m_MenuDataList[i]);
            }
        }

        int dataCount = menuDataList.Count;
        // Open rows are packed into the first slots in sort order, so a closed function leaves no
        // gap; surplus children are deactivated.
        for (int i = 0; i < m_MenuGridTr.childCount; i++)
        {
            GameObject itemObj = m_MenuGridTr.GetChild(i).gameObject;
            if (i < dataCount)
            {
                // i / 6 is integer division, so col is the slot's column counted from the right;
                // e.g. slot 7 gives 1.
                int col = Mathf.CeilToInt(i / 6);

                itemObj.SetActive(true);
                FunctionMenuItem item = CheckAndAddComp<FunctionMenuItem>(itemObj);
                item.InitItem(menuDataList[i], i, col);
            }
            else
            {
                itemObj.SetActive(false);
            }
        }
    }

    Vector3 SetBgPosition(Vector3 bgPosi)
    {
        // Takes the midpoints of the grid's horizontal and vertical extents; with this layout x =
        // (0 + 330)/2 - 330 = -165 and y = (0 + 380)/2 - 380 = -190. The Vector3 argument is a
        // struct copy, so only the returned value carries the result.
        bgPosi.x = (m_MenuPosArr[0, 5].x - m_MenuPosArr[0, 0].x) / 2 + m_MenuPosArr[0, 0].x;
        bgPosi.y = (m_MenuPosArr[0, 0].y - m_MenuPosArr[5, 0].y) / 2 + m_MenuPosArr[5, 0].y;
        bgPosi.z = m_MenuPosArr[0, 0].z;
        return bgPosi;
    }

    Vector3 SetCutOffLinePosition(Vector3 cutoffLinePosi, List<Vector3> eachLineItemsList, int i)
    {
        cutoffLinePosi.x = -75;
        // Places the line half a row spacing below row i: the spacing is 76, so row 1 gives -76 -
        // 38 = -114. x is fixed at -75, and z comes from the first entry of the passed list, which
        // must not be empty.
        cutoffLinePosi.y = m_MenuPosArr[i, 0].y - (m_MenuPosArr[0, 0].y - m_MenuPosArr[1, 0].y) / 2;
        cutoffLinePosi.z = eachLineItemsList[0].z;
        return cutoffLinePosi;
    }

    /// <summary>
    /// 展开菜单
    /// </summary>
    public void ShowMenu()
    {
        // Opening uses a short 0.1s slide, closing a slower 0.35s one.
        m_MenuTp.duration = 0.1f;
        m_MenuTp.PlayForward();
        for (int i = 0; i < m_MenuGridTr.childCount; i++)
        {
            GameObject itemObj = m_MenuGridTr.GetChild(i).gameObject;
            // Only active items, which are the opened functions, animate in.
            if (itemObj.activeSelf)
            {
                FunctionMenuItem item = CheckAndAddComp<FunctionMenuItem>(itemObj);
                item.PlayShowTween();
            }
        }
        // From and to are both 1, so the menu stays fully opaque while open, undoing the fade left
        // by HideMenu.
        m_MenuTa.from = 1;
        m_MenuTa.to = 1;
        m_MenuTa.PlayForward();
    }

    /// <summary>
    /// 关闭菜单
    /// </summary>
    public void HideMenu()
    {
        m_MenuTp.duration = 0.35f;
        m_MenuTp.PlayReverse();
        m_MenuTa.from = 1;
        m_MenuTa.to = 0;
        // Rewinding first makes each hide fade from 1 to 0, even if an earlier fade has already
        // finished.
        m_MenuTa.ResetToBeginning();
        m_MenuTa.PlayForward();
    }
}
