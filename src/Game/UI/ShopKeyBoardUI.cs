namespace Games.Hu
{
    /// <summary>Which panel a number keypad types for.</summary>
    public enum EKeyBoardType
    {
        Type_Shop = 0,
    }

    /// <summary>A number keypad: buttons 0-9 type a digit, button 10 deletes one, button 11 submits; each is told through its event with keyBoardType.</summary>
    public class ShopKeyBoardUI : ComponentBase
    {
        public EKeyBoardType keyBoardType = EKeyBoardType.Type_Shop;

        public override void Awake()
        {
            AttributeList attr = GetAttrList();
            for (int i = 0; i < 10; i++)
            {
                int nNum = i;
                attr.m_lstUIButton[i].onClick.Add(new EventDelegate(() => OnNumClick(nNum)));
            }
            attr.m_lstUIButton[10].onClick.Add(new EventDelegate(OnBackClick));
            attr.m_lstUIButton[11].onClick.Add(new EventDelegate(OnSubmitClick));
        }

        private void OnNumClick(int nNum)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GetKeyBoardNum, nNum, keyBoardType);
        }

        private void OnBackClick()
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GetKeyBoardBack, keyBoardType);
        }

        private void OnSubmitClick()
        {
            CEventManager.Instance.FireEvent(EEventType.Event_GetKeyBoardSumbit, keyBoardType);
        }
    }
}
