using System;

/// <summary>
/// The load of a story animation; the asset bundle manager runs it through _actExecute, which the hotfix sets at the start.
/// </summary>
public class StoryAnimationLoadTask : LoadTask
{
    public static Action<StoryAnimationLoadTask> _actExecute;

    public readonly string Path;

    public StoryAnimationLoadTask(string path)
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
