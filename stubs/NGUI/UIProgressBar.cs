// Stand-in for NGUI's UIProgressBar: a 0..1 value that sizes its foreground widget; runs onChange when it changes.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
    public static UIProgressBar current;

    public UIWidget foregroundWidget;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] float mValue = 1f;

    public float value { get { return mValue; } set { Set(value, true); } }

    public void Set(float val, bool notify = true)
    {
        val = Mathf.Clamp01(val);
        if (numberOfSteps > 1) val = Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1);
        if (Mathf.Approximately(val, mValue)) return;
        mValue = val;
        if (foregroundWidget is UIBasicSprite s && s.type == UIBasicSprite.Type.Filled) s.fillAmount = val;
        if (!notify || current != null) return;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = null; }
    }
}

// Stand-in for NGUI's UISlider: a progress bar the player drags.
public class UISlider : UIProgressBar { }
