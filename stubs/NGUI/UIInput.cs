// Stand-in for NGUI's UIInput: an editable text value shown on its label; runs onChange when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;

    public UILabel label;
    public int characterLimit;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    [SerializeField] string mValue = "";

    public string value
    {
        get { return mValue; }
        set
        {
            string v = value ?? "";
            if (characterLimit > 0 && v.Length > characterLimit) v = v.Substring(0, characterLimit);
            if (v == mValue) return;
            mValue = v;
            if (label != null) label.text = v;
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }

    /// <summary>
    /// There is no keyboard here, so onSubmit runs only through this call, not on Enter as in NGUI.
    /// </summary>
    public void Submit()
    {
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = null; }
    }
}
