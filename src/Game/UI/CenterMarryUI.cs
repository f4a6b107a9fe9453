using UnityEngine;

/// <summary>The wedding panel on the HUD, shown in the wedding scene.</summary>
public class CenterMarryUI : ComponentBase
{
    public bool IsPanelShown { get; private set; }

    public void InItPanel()
    {
        IsPanelShown = true;
    }

    public void InitCenterMarryPos()
    {
        if (transform.childCount > 0)
        {
            transform.GetChild(0).localPosition = Vector3.zero;
        }
    }
}
