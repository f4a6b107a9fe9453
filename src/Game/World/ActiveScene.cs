using UnityEngine;

namespace Games.Scene
{
    /// <summary>
    /// The running scene's view: its main camera and the roots whose cameras render the UI's fake objects (models) to a texture.
    /// </summary>
    public class ActiveScene
    {
        private GameObject m_MainCamera;
        private GameObject m_FakeObjRoot;
        private GameObject m_TeamFakeObjRoot;

        public GameObject MainCamera
        {
            get
            {
                if (m_MainCamera == null)
                {
                    Camera vCamera = Camera.main;
                    m_MainCamera = vCamera != null ? vCamera.gameObject : null;
                }
                return m_MainCamera;
            }
        }

        public GameObject FakeObjRoot
        {
            get { return GetFakeRoot(ref m_FakeObjRoot, "FakeObjRoot", 0f); }
        }

        /// <summary>The camera of the fake-object root, rendering the UI's models to its target texture.</summary>
        public Camera FakeObjCam
        {
            get { return FakeObjRoot.GetComponent<Camera>(); }
        }

        /// <summary>Where the UI's fake objects are placed: the "TransformOff" child of the fake-object root.</summary>
        public Transform FakeObjTrans
        {
            get
            {
                Transform vRoot = FakeObjRoot.transform;
                Transform vTrans = vRoot.Find("TransformOff");
                if (vTrans == null)
                {
                    vTrans = new GameObject("TransformOff").transform;
                    vTrans.SetParent(vRoot, false);
                }
                return vTrans;
            }
        }

        public GameObject TeamFakeObjRoot
        {
            get { return GetFakeRoot(ref m_TeamFakeObjRoot, "TeamFakeObjRoot", 100f); }
        }

        // the fake-object roots stay for the whole session: found again after a reset, made once, far below the scene
        private static GameObject GetFakeRoot(ref GameObject vRoot, string strName, float fOffsetX)
        {
            if (vRoot != null)
            {
                return vRoot;
            }
            vRoot = GameObject.Find(strName);
            if (vRoot == null)
            {
                vRoot = new GameObject(strName);
                vRoot.transform.position = new Vector3(fOffsetX, -1000f, 0f);
                vRoot.AddComponent<Camera>().clearFlags = CameraClearFlags.SolidColor;
                Object.DontDestroyOnLoad(vRoot);
            }
            return vRoot;
        }

        public void Update()
        {
            if (m_MainCamera != null && !m_MainCamera.activeInHierarchy)
            {
                m_MainCamera = null;
            }
        }

        // a fake-object camera renders only while it has a model to show
        public void LateUpdate()
        {
            SyncFakeCamera(m_FakeObjRoot);
            SyncFakeCamera(m_TeamFakeObjRoot);
        }

        private static void SyncFakeCamera(GameObject vRoot)
        {
            if (vRoot == null)
            {
                return;
            }
            Camera vCamera = vRoot.GetComponent<Camera>();
            if (vCamera == null)
            {
                return;
            }
            bool bShow = false;
            foreach (Transform vChild in vRoot.transform)
            {
                if (vChild.gameObject.activeSelf)
                {
                    bShow = true;
                    break;
                }
            }
            vCamera.enabled = bShow;
        }
    }
}
