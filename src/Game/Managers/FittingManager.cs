using System.Collections.Generic;

/// <summary>The wardrobe (window 171): the pieces tried on, by part, until the state is reset.</summary>
public class FittingManager
{
    private readonly Dictionary<int, int> m_TryOnParts = new Dictionary<int, int>();

    /// <summary>Set while the tried-on state must be kept to be reset later (the wardrobe is opened again).</summary>
    public bool IsNeedReset { get; set; }

    public Dictionary<int, int> TryOnParts
    {
        get { return m_TryOnParts; }
    }

    private readonly Dictionary<int, int> m_EquipIds = new Dictionary<int, int>();

    /// <summary>Keeps the id worn for this fitting type (the mount ridden, ...).</summary>
    public void SetEquipId(EFittingType eType, int nId)
    {
        m_EquipIds[(int)eType] = nId;
    }

    /// <summary>The id worn for this fitting type, -1 when none was set.</summary>
    public int GetEquipId(EFittingType eType)
    {
        int nId;
        return m_EquipIds.TryGetValue((int)eType, out nId) ? nId : -1;
    }

    public const int FittingUIId = 171;

    /// <summary>Opens the wardrobe with the piece nId tried on in its part.</summary>
    public void ShowFittingUI(int nId, EFittingType eType = EFittingType.Wing)
    {
        m_TryOnParts[(int)eType] = nId;
        IsNeedReset = true;
        UIManager.ShowUI(FittingUIId);
    }

    public void ResetAllState()
    {
        m_TryOnParts.Clear();
        IsNeedReset = false;
    }

    public void CleanUp()
    {
        ResetAllState();
    }
}
