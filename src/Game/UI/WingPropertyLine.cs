using UnityEngine;

namespace Games.UI
{
    /// <summary>A line of a wing's property list: the property (child "Type"), its value ("Base") and what the next level adds ("Add", with the "Arrow" mark).</summary>
    public class WingPropertyLine : ComponentBase
    {
        private UILabel m_TypeLabel;
        private UILabel m_BaseLabel;
        private UILabel m_AddLabel;
        private GameObject m_Arrow;

        public override void Awake()
        {
            m_TypeLabel = FindLabel("Type");
            m_BaseLabel = FindLabel("Base");
            m_AddLabel = FindLabel("Add");
            Transform arrow = transform.Find("Arrow");
            m_Arrow = arrow != null ? arrow.gameObject : null;
        }

        private UILabel FindLabel(string name)
        {
            Transform child = transform.Find(name);
            return child != null ? child.GetComponent<UILabel>() : null;
        }

        /// <summary>Shows the line (hidden without a property); on a change (not isInit) the added value's tween plays again.</summary>
        public void Init(string typeStr, string basePro, string addPro, bool isInit)
        {
            gameObject.SetActive(!string.IsNullOrEmpty(typeStr));
            UIManager.SetLabel(m_TypeLabel, typeStr);
            UIManager.SetLabel(m_BaseLabel, basePro);
            UIManager.SetLabel(m_AddLabel, addPro);
            bool bAdd = !string.IsNullOrEmpty(addPro);
            if (m_AddLabel != null)
            {
                m_AddLabel.gameObject.SetActive(bAdd);
            }
            if (m_Arrow != null)
            {
                m_Arrow.SetActive(bAdd);
            }
            TweenAlpha tween = m_AddLabel != null ? m_AddLabel.GetComponent<TweenAlpha>() : null;
            if (!isInit && bAdd && tween != null)
            {
                tween.ResetToBeginning();
                tween.PlayForward();
            }
        }
    }
}
