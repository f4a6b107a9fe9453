using System.Collections.Generic;
using Shark;

/// <summary>The face-kneading state: whether a face is being kneaded, and the faces of the account's roles.</summary>
public class KneadFaceData
{
    public bool m_IsKneadFace;

    private List<CharListUnit> m_KneadFaceMeshList = new List<CharListUnit>();

    public List<CharListUnit> KneadFaceMeshList
    {
        get { return m_KneadFaceMeshList; }
        set { m_KneadFaceMeshList = value ?? new List<CharListUnit>(); }
    }

    // the face of the role shown on the role selection; null when none
    public SMDKneadFaceFinalData CurFaceData { get; private set; }

    public int CurRoleIndex { get; private set; } = -1;

    public void ChangeRoleFaceMesh(int nIndex)
    {
        if (nIndex < 0 || nIndex >= m_KneadFaceMeshList.Count)
        {
            CurRoleIndex = -1;
            CurFaceData = null;
            return;
        }
        CurRoleIndex = nIndex;
        CurFaceData = m_KneadFaceMeshList[nIndex].KneadFace;
        CEventManager.Instance.FireEvent(EEventType.Event_ChangeKneadFaceData);
    }
}
