/*
 * Shows floating tips and keeps the last MaxKept of them. The static ShowTips overloads get the
 * text, from the string table when given an id, and pass it to the GameManager's instance through
 * ShowTipText, which logs and stores it. Without a game manager or its tip manager, the text is
 * only logged and not kept.
 */
using System.Collections.Generic;

namespace Shark
{
    /// <summary>
    /// Floating tip texts: each tip shown is logged and the last ones are kept, newest last.
    /// </summary>
    public class MessageTipManager
    {
        public const int MaxKept = 20;

        private readonly List<string> m_ShownTips = new List<string>();

        public IList<string> ShownTips
        {
            // A read-only view of the live list: it follows new tips, but callers cannot edit it.
            get { return m_ShownTips.AsReadOnly(); }
        }

        public string LastTip
        {
            get { return m_ShownTips.Count > 0 ? m_ShownTips[m_ShownTips.Count - 1] : string.Empty; }
        }

        public static void ShowTips(string text)
        {
            MessageTipManager manager = GameManager.gameManager != null ? GameManager.gameManager.MessagtTipManager : null;
            if (manager != null)
            {
                manager.ShowTipText(text);
            }
            else
            {
                LogModule.DebugLog("[Tip] " + text);
            }
        }

        public static void ShowTips(int nStrId)
        {
            string text = StrDictionary.GetClientDictionaryString(nStrId);
            MessageTipManager manager = GameManager.gameManager != null ? GameManager.gameManager.MessagtTipManager : null;
            if (manager != null)
            {
                manager.ShowTipText(text);
            }
            else
            {
                LogModule.DebugLog("[Tip] " + text);
            }
        }

        public static void ShowTips(int nStrId, params object[] args)
        {
            string text = StrDictionary.GetClientDictionaryString(nStrId, args);
            MessageTipManager manager = GameManager.gameManager != null ? GameManager.gameManager.MessagtTipManager : null;
            if (manager != null)
            {
                manager.ShowTipText(text);
            }
            else
            {
                LogModule.DebugLog("[Tip] " + text);
            }
        }

        public void ShowTipText(string text)
        {
            // Empty or null text is neither logged nor kept.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // Drops the oldest first: with 20 kept, the 21st tip removes index 0 before it is
            // added, so the count stays at 20.
            if (m_ShownTips.Count >= MaxKept)
            {
                m_ShownTips.RemoveAt(0);
            }
            m_ShownTips.Add(text);
            LogModule.DebugLog("[Tip] " + text);
        }

        public void CleanUp()
        {
            // Empties the history, so LastTip then returns an empty string.
            m_ShownTips.Clear();
        }
    }
}
