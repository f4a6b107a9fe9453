// Stand-in for NGUI's UIButton: runs its onClick list when clicked while enabled; isEnabled also switches its collider.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    public string normalSprite;
    public string disabledSprite;
    [SerializeField] bool mInteractable = true;

    public bool isEnabled
    {
        get
        {
            if (!enabled || !mInteractable) return false;
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            mInteractable = value;
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
        }
    }

    // What NGUI's camera delivers on a click (see UICamera.Click).
    void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}
