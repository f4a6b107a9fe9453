using System;

/// <summary>
/// The load of a sound; the asset bundle manager runs it through _actExecute, which the hotfix sets at the start.
/// </summary>
public class SoundLoadtask : LoadTask
{
    public static Action<SoundLoadtask> _actExecute;

    public readonly string Path;

    public SoundLoadtask(string path)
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
