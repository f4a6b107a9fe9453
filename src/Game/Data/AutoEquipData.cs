using System;
using System.Collections.Generic;

/// <summary>
/// The notices queued on the HUD's new-equipment corner: special items (offline reward, guardian renewal, VIP trial card)
/// each with what opens when the notice is clicked, shown one at a time in the order they were added.
/// </summary>
public class AutoEquipData
{
    // the VIP trial card of the bag that the corner offers to use
    public const int VipProbationItemId = 107001101;

    private readonly List<KeyValuePair<int, Action>> m_SpecialList = new List<KeyValuePair<int, Action>>();

    public int SpecialCount
    {
        get { return m_SpecialList.Count; }
    }

    public bool HasSpecialId(int nId)
    {
        return m_SpecialList.FindIndex(p => p.Key == nId) >= 0;
    }

    // queues a notice (once per id) and asks the HUD to show the corner
    public void AddOtherSpecialId(int nId, Action onClick)
    {
        if (HasSpecialId(nId))
        {
            return;
        }
        m_SpecialList.Add(new KeyValuePair<int, Action>(nId, onClick));
        CEventManager.Instance.FireEvent(EEventType.Event_ShowAutoEquipUI);
    }

    // queues the VIP trial card when the bag holds one
    public void AddVipProbationItem()
    {
        GameManager gm = GameManager.gameManager;
        if (gm == null || gm.PlayerDataPool.BackPack.GetItemByItemId(VipProbationItemId) == null)
        {
            return;
        }
        AddOtherSpecialId(VipProbationItemId, null);
    }

    // the first notice, taken off the queue; its action runs (the notice was clicked)
    public int UseFirstSpecial()
    {
        if (m_SpecialList.Count == 0)
        {
            return -1;
        }
        KeyValuePair<int, Action> first = m_SpecialList[0];
        m_SpecialList.RemoveAt(0);
        if (first.Value != null)
        {
            first.Value();
        }
        if (m_SpecialList.Count == 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseAutoEquipUI);
        }
        return first.Key;
    }

    public void CleanUp()
    {
        m_SpecialList.Clear();
    }
}
