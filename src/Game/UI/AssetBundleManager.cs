using GameFramework.Source.Core.Log;
using UnityEngine;

namespace GameFramework
{
    /// <summary>
    /// Runs the resource load tasks and recycles the instances they made. This build has no asset bundles
    /// (IsABMod false): resources come from Resources, so a task runs as soon as it is added.
    /// </summary>
    public class AssetBundleManager
    {
        public bool IsABMod { get; set; }

        public void AddLoadTask(LoadTask task)
        {
            if (task == null)
            {
                ABLog.Error("AddLoadTask: no task");
                return;
            }
            task.Execute();
        }

        // An instance that is no longer used: hidden at once and destroyed at the end of the frame.
        public void Recycle(GameObject go)
        {
            if (go == null)
            {
                return;
            }
            go.SetActive(false);
            Object.Destroy(go);
        }
    }
}
