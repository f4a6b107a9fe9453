/*
 * Builds, shows and removes one UI model at a time. initFakeObject first removes any earlier
 * model, then resolves the Tab_FakeObject row, its Tab_CharModel row and the prefab at that row's
 * ResPath. If any of these is missing it logs a warning and returns false, leaving nothing shown.
 * On success it records the looks, builds a holder with an "EffectPoint" child under the given
 * parent, places the holder, instantiates the model into it and starts the idle clip. ShowFakeObj
 * and HideFakeObj then toggle that holder, and Destroy lets it go.
 */
using Games.GlobeDefine;
using Shark;
using UnityEngine;

namespace Games.FakeObject
{
    /// <summary>
    /// A model shown in the UI through the fake-object camera: a holder under the fake-object root (with an "EffectPoint")
    /// placed as its Tab_FakeObject row says, holding the model of the row's Tab_CharModel, dressed with the look given.
    /// </summary>
    public class FakeObject
    {
        public delegate void OnLoadModelDelegate(string strModelName, GameObject resObj, object param1, object param2, object param3);

        private const string LeisureClip = "Leisure";
        private const string IdleClip = "Idle";

        private Tab_FakeObject m_FakeObjectById;
        private GameObject m_Holder;
        private GameObject m_Model;
        private Animation m_ObjAnim;
        private bool m_HideWeapons;

        public GameDefine_Globe.EFakeObjType ObjType { get; private set; }
        public EFakeObjActivityAvatarType AvatarType { get; private set; }
        public int WeaponId { get; private set; }
        public int WingId { get; private set; }
        public int Profession { get; private set; }
        public int Sex { get; private set; }

        public Tab_FakeObject FakeObjectById
        {
            get { return m_FakeObjectById; }
        }

        public GameObject FakeObjModel
        {
            get { return m_Model; }
        }

        public Animation ObjAnim
        {
            get { return m_ObjAnim; }
        }

        public bool IsShow
        {
            get { return m_Holder != null && m_Holder.activeSelf; }
        }

        /// <summary>Makes the model of a Tab_FakeObject row under parent and shows it; false when the row or its model is missing.</summary>
        public bool initFakeObject(int nFakeObjId, Transform parent, GameDefine_Globe.EFakeObjType eType, int nWeaponId, int nWingId,
            int nProfession, int nBodyId, int nHairId, int nFaceId, int nWeaponEffectId, EFakeObjActivityAvatarType eAvatarType,
            OnLoadModelDelegate delLoadFinish = null, object param = null, int nColorId = -1, int nSex = -1)
        {
            // Runs before any lookup, so a failed call leaves the object empty rather than still
            // showing the previous model.
            Destroy();
            Tab_FakeObject vTab = DataInstance<Tab_FakeObject>.Instance.GetDataById(nFakeObjId);
            if (vTab == null)
            {
                LogModule.WarningLog("FakeObject: no Tab_FakeObject " + nFakeObjId);
                return false;
            }
            Tab_CharModel vModelTab = DataInstance<Tab_CharModel>.Instance.GetDataById(vTab.CharModelID);
            if (vModelTab == null)
            {
                LogModule.WarningLog("FakeObject: no Tab_CharModel " + vTab.CharModelID + " for fake object " + nFakeObjId);
                return false;
            }
            GameObject vPrefab = Resources.Load<GameObject>(vModelTab.ResPath);
            if (vPrefab == null)
            {
                LogModule.WarningLog("FakeObject: no model " + vModelTab.ResPath);
                return false;
            }
            // The row and the looks are stored only once every lookup has succeeded.
            m_FakeObjectById = vTab;
            ObjType = eType;
            AvatarType = eAvatarType;
            WeaponId = nWeaponId;
            WingId = nWingId;
            Profession = nProfession;
            Sex = nSex;

            m_Holder = new GameObject("FakeObj_" + nFakeObjId);
            m_Holder.transform.SetParent(parent, false);
            new GameObject("EffectPoint").transform.SetParent(m_Holder.transform, false);
            // ResetPosition needs both m_Holder and m_FakeObjectById set, so it has to come after
            // both assignments.
            ResetPosition();

            m_Model = Object.Instantiate(vPrefab, m_Holder.transform);
            // Drops the "(Clone)" suffix that Instantiate adds, so the load callback receives the
            // prefab's own name.
            m_Model.name = vPrefab.name;
            m_ObjAnim = m_Model.GetComponent<Animation>();
            // After a successful init ObjAnim is never null; a model without its own Animation
            // gets an empty one, and PlayLeisureAnim can still call Play on it.
            if (m_ObjAnim == null)
            {
                m_ObjAnim = m_Model.AddComponent<Animation>();
            }
            // m_HideWeapons is not cleared by Destroy, so a HideWeapons call on an earlier model
            // also applies to this one.
            if (m_HideWeapons)
            {
                HideWeapons();
            }
            PlayLeisureAnim(false);
            if (delLoadFinish != null)
            {
                // The caller's param arrives as param1, the fake object id is boxed into param2,
                // and param3 is always null.
                delLoadFinish(m_Model.name, m_Model, param, nFakeObjId, null);
            }
            return true;
        }

        /// <summary>Puts the holder back where its row places it.</summary>
        public void ResetPosition()
        {
            if (m_Holder == null || m_FakeObjectById == null)
            {
                return;
            }
            Transform vTrans = m_Holder.transform;
            vTrans.localPosition = new Vector3(m_FakeObjectById.PosX, m_FakeObjectById.PosY, m_FakeObjectById.PosZ);
            // Only the row's yaw is applied; pitch and roll stay at zero.
            vTrans.localEulerAngles = new Vector3(0f, m_FakeObjectById.RotY, 0f);
            // A Scale of zero or below falls back to 1. For example, Scale 0 gives a uniform (1,
            // 1, 1).
            float fScale = m_FakeObjectById.Scale > 0f ? m_FakeObjectById.Scale : 1f;
            vTrans.localScale = new Vector3(fScale, fScale, fScale);
        }

        public void ShowFakeObj()
        {
            if (m_Holder != null)
            {
                m_Holder.SetActive(true);
                // Showing the model again restarts the idle clip rather than resuming whichever
                // clip was playing.
                PlayLeisureAnim(false);
            }
        }

        /// <summary>Hides the model; bDestroy also lets it go (a later initFakeObject makes it again).</summary>
        public void HideFakeObj(bool bDestroy = false)
        {
            if (bDestroy)
            {
                Destroy();
                return;
            }
            if (m_Holder != null)
            {
                m_Holder.SetActive(false);
            }
        }

        /// <summary>Hides the weapons of the model (children named Weapon...), and those of the next models.</summary>
        public void HideWeapons()
        {
            m_HideWeapons = true;
            if (m_Model != null)
            {
                HideWeaponsUnder(m_Model.transform);
            }
        }

        public void PlayLeisureAnim(bool bLeisure)
        {
            if (m_ObjAnim != null)
            {
                m_ObjAnim.Play(bLeisure ? LeisureClip : IdleClip);
            }
        }

        public void Destroy()
        {
            if (m_Holder != null)
            {
                Object.Destroy(m_Holder);
            }
            // The references are dropped at once even though Object.Destroy only takes effect
            // later in the frame, so IsShow reads false straight away.
            m_Holder = null;
            m_Model = null;
            m_ObjAnim = null;
            // m_HideWeapons is deliberately kept here, so later models are dressed the same way.
            m_FakeObjectById = null;
        }

        private static void HideWeaponsUnder(Transform vTrans)
        {
            for (int i = 0; i < vTrans.childCount; i++)
            {
                Transform vChild = vTrans.GetChild(i);
                // A child whose name starts with "Weapon" is hidden together with its whole
                // subtree, so the search does not descend into it; every other child is searched
                // recursively.
                if (vChild.name.StartsWith("Weapon"))
                {
                    vChild.gameObject.SetActive(false);
                }
                else
                {
                    HideWeaponsUnder(vChild);
                }
            }
        }
    }
}
