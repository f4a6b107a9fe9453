using Games.GlobeDefine;
using Shark;

namespace Games.LogicObj
{
    /// <summary>
    /// The player's own character: its identity, its move target, and its state while the scene changes.
    /// </summary>
    public class Obj_MainPlayer : Obj_OtherPlayer
    {
        public long GUID;
        public int MenPai;
        public bool m_IsChangeScene;
        public Obj MoveTarget;
        /// <summary>Guid of the war pet the player shows (fights with); 0 for none.</summary>
        public long ShowWarPetId;
        // dead until revived (set from the server's death and revive)
        public bool m_bIsDie;
        // a skill with a progress bar (collecting, casting) is running
        public bool IsSkillProgressing;

        public bool IsDie()
        {
            return m_bIsDie;
        }

        public bool IsCanOperate_Move()
        {
            return !m_IsChangeScene && gameObject != null;
        }

        // stops the move; the auto search that drives it stops with it when asked
        public void RequestStopMove(bool bStopAutoSearch)
        {
            MoveTarget = null;
            if (bStopAutoSearch && GameManager.gameManager != null && GameManager.gameManager.AutoSearch != null)
            {
                GameManager.gameManager.AutoSearch.IsAutoSearching = false;
            }
        }

        // starts fighting the monsters around on its own and tells the HUD
        public void EnterAutoCombat()
        {
            if (GameManager.gameManager == null)
            {
                return;
            }
            GameManager.gameManager.SetAutocombat(true);
            CEventManager.Instance.FireEvent(EEventType.Event_AutoCombatStatus);
        }

        // drops what belongs to the scene being left
        public void Clear()
        {
            MoveTarget = null;
            IsFlying = false;
        }

        // type of the running scene (GameManager.RunningScene, mirrored on the bridge)
        public GameDefine_Globe.SCENE_TYPE GetCurrentSceneType()
        {
            Tab_SceneClass vScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GfxLogicBrige.Instance.CurSceneId);
            return (GameDefine_Globe.SCENE_TYPE)(vScene != null ? vScene.Type : -1);
        }
    }
}
