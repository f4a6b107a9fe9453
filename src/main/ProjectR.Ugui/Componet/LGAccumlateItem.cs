/*
 * Runs one toggle entry in a list of types, showing the name, icon, level and red point for its
 * type id. Init assigns the type and clears the toggle, and SetValue selects the entry when the
 * type matches. Each toggle change plays a sound, syncs the selection effect with the toggle and,
 * when the toggle is on, fires Event_LingGangAccPageRefresh with the type id. Level-up events
 * refresh the level label for this type and the red point for any type.
 */
using UnityEngine;
using Shark;
using Games.LogicObj;
using Games.GlobeDefine;

public class LGAccumlateItem : ComponentBase
{
    #region 字段
        UILabel m_LabName;
        UILabel m_LabLv;
        UISprite m_SprLing;
        UISprite m_SprRedPoint;
        UIToggle m_TogLGAccumlateItem;
        GameObject m_EffectRoot;

        int m_TypeId;

    #endregion

    #region 方法

        public override void Awake()
        {
            InitInspector();
            OnEnable();
        }

        public override void OnEnable()
        {
            CEventManager.Instance.RegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, RefreshXLingLvUp);
        }

        public override void OnDisable()
        {
            CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_LingGangXLingLvUp, RefreshXLingLvUp);
        }

        public override void OnDestroy()
        {
            ResetInspector();
        }

        /// <summary>
        /// The toggle is forced off, but the effect follows whether curSelectTypeId matches, so the
        /// highlight can differ from the toggle until SetValue runs. The name string id is 4609
        /// plus type minus 1 (type 3 gives 4611), and the sprite becomes "xltag_3".
        /// </summary>
        public void Init(int vtype,int curSelectTypeId)
        {
            m_TypeId = vtype;
            
            bool isSelect = curSelectTypeId == vtype;
            m_TogLGAccumlateItem.value = false;
            m_LabName.text = StrDictionary.GetClientDictionaryString(4609 + m_TypeId - 1);
            m_SprLing.spriteName = string.Format("{0}{1}", "xltag_", m_TypeId);

            if(m_EffectRoot.activeSelf != isSelect)
            {
                m_EffectRoot.SetActive(isSelect);
            }

            RefreshXLingLvUp(m_TypeId);
        }

        /// <summary>
        /// The effect is shown or hidden to match the toggle; the page refresh event fires only
        /// while the toggle is on.
        /// </summary>
        public void RefreshInfo()
        {
            if(m_EffectRoot.activeSelf != m_TogLGAccumlateItem.value)
            {
                m_EffectRoot.SetActive(m_TogLGAccumlateItem.value);
            }

            if (m_TogLGAccumlateItem.value == false)
            {
                return;
            }
            CEventManager.Instance.FireEvent(EEventType.Event_LingGangAccPageRefresh, m_TypeId);
        }

        /// <summary>
        /// Turning the toggle on runs RefreshInfo through its onChange handler; when it is already
        /// on, RefreshInfo is called directly so the page event still fires.
        /// </summary>
        public void SetValue(int mType)
        {
            if (mType != m_TypeId)
            {
                return;
            }
            if (m_TogLGAccumlateItem.value == false)
            {
                m_TogLGAccumlateItem.value = true;                
            }
            else
            {
                RefreshInfo();
            }
        }

        /// <summary>
        /// Object slot 0 holds the toggle and slot 1 the effect root. The effect is created once
        /// under a group name that ResetInspector removes by group.
        /// </summary>
        void InitInspector()
        {
            AttributeList attrList = GetAttrList();
            m_LabName = attrList.m_lstLabel[0];
            m_LabLv = attrList.m_lstLabel[1];
            m_SprLing = attrList.m_lstSprite[0];
            m_SprRedPoint = attrList.m_lstSprite[1];
            m_EffectRoot = attrList.m_lstGameObj[1];
            m_TogLGAccumlateItem = attrList.m_lstGameObj[0].GetComponent<UIToggle>();

            m_TogLGAccumlateItem.onChange.Add(new EventDelegate(OnTogLGAccumlateItem));
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_xuling_01_qieye", m_EffectRoot, 0, "LGAccumlateItemEffect", -1);
        }

        void ResetInspector()
        {
            m_LabName = null;
            m_LabLv = null;
            m_SprLing = null;
            m_SprRedPoint = null;
            m_TogLGAccumlateItem = null;
            m_EffectRoot = null;
            EffectManager.Instance.RemoveByGroupName("LGAccumlateItemEffect");
        }

        void OnTogLGAccumlateItem()
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
            RefreshInfo();
        }

        /// <summary>
        /// The level label updates only for this entry's type, but the red point is re-evaluated on
        /// every level-up event, whatever its type.
        /// </summary>
        void RefreshXLingLvUp(int vType)
        {
            if(m_TypeId == vType)
            {
                int curLv = GameManager.gameManager.PlayerDataPool.LingGangData.GetLGXuLingCurLv(m_TypeId);
                m_LabLv.text = StrDictionary.GetClientDictionaryString(2110006, curLv);
            }

            RefreshXLingRedPoint();
        }

        void RefreshXLingRedPoint()
        {
            m_SprRedPoint.enabled = GameManager.gameManager.PlayerDataPool.LingGangData.CanShowLGXuLingRedPoint(m_TypeId);
        }
    #endregion
}
