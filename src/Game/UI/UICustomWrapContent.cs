using UnityEngine;

/// <summary>A long list's container: its children are the rows, itemSize apart downwards; UIWrapContentHelper fills them.</summary>
public class UICustomWrapContent : MonoBehaviour
{
    public int itemSize = 100;
}
