using UnityEngine;

namespace Games.Events
{
    /// <summary>
    /// Put on a window: hides its children named "Func_&lt;Tab_FunctionBase id&gt;" while the player has not opened that
    /// function (PlayerData.FunctionOpen bit), each time the window is shown.
    /// </summary>
    public class FunctionOpen : ComponentBase
    {
        private const string Prefix = "Func_";

        public override void Awake()
        {
            OnEnable();
        }

        public override void OnEnable()
        {
            if (gameObject == null || GameManager.gameManager == null || GameManager.gameManager.PlayerDataPool == null)
            {
                return;
            }
            Refresh(transform, GameManager.gameManager.PlayerDataPool.FunctionOpen);
        }

        private static void Refresh(Transform parent, byte[] opened)
        {
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                int nFuncId;
                if (child.name.StartsWith(Prefix) && int.TryParse(child.name.Substring(Prefix.Length), out nFuncId))
                {
                    child.gameObject.SetActive(BitOperator.GetBitFlag(opened, nFuncId));
                }
                Refresh(child, opened);
            }
        }
    }
}
