using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A resource loaded ahead of use and kept LifeTime seconds (-1: for the session) by the asset bundle manager.
/// </summary>
public class PreloadRsTask : LoadTask
{
    // the loaded bundle: kept at least minLifeTime seconds, and its dependencies with it
    public class BundleInfo
    {
        public float minLifeTime;
        public readonly List<BundleInfo> Children = new List<BundleInfo>();

        public void ResetChildLifeTimeAfterPreload(float lifeTime)
        {
            foreach (BundleInfo child in Children)
            {
                child.minLifeTime = lifeTime;
            }
        }
    }

    public class Loader
    {
        public BundleInfo bundleInfo;
    }

    public readonly string Path;
    public readonly int LifeTime;
    public Loader m_ABLoader;
    public Object Asset;

    public PreloadRsTask(string path, int lifeTime)
    {
        Path = path;
        LifeTime = lifeTime;
    }

    public bool Finished
    {
        get { return m_ABLoader != null; }
    }

    public Loader ABLoader
    {
        get { return m_ABLoader; }
    }

    public override void Execute()
    {
        Asset = Resources.Load(Path);
        m_ABLoader = new Loader { bundleInfo = new BundleInfo { minLifeTime = LifeTime } };
    }
}
