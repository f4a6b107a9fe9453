using System;

/// <summary>
/// The load of a character model; the asset bundle manager runs it through _actExecute, which the hotfix sets at the start.
/// </summary>
public class CharModelLoadTask : LoadTask
{
    public static Action<CharModelLoadTask> _actExecute;

    public readonly string Path;

    public CharModelLoadTask(string path)
    {
        Path = path;
    }

    public override void Execute()
    {
        if (_actExecute != null)
        {
            _actExecute(this);
        }
    }
}
