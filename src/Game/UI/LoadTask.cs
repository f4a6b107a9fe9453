/// <summary>
/// A resource load handed to the AssetBundleManager, which runs it.
/// </summary>
public abstract class LoadTask
{
    public abstract void Execute();
}
