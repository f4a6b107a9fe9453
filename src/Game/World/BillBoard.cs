using UnityEngine;

/// <summary>
/// The name board over an object: it stays fDeltaHeight above the object it is bound to.
/// </summary>
public class BillBoard : ComponentBase
{
    public GameObject MainCarmra;
    public GameObject m_BindObj;
    public bool IsJumpBridge;
    public float fDeltaHeight;

    public override void Update()
    {
        if (m_BindObj != null && gameObject != null)
        {
            gameObject.transform.position = m_BindObj.transform.position + Vector3.up * fDeltaHeight;
        }
    }
}
