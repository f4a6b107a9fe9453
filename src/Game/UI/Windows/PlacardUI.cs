// Window class registered by UIManager; its own logic is not part of this hotfix.
public class PlacardUI : ComponentBase
{
    // the open notice window
    public static PlacardUI inst;

    public override void Awake()
    {
        inst = this;
    }

    public override void OnDestroy()
    {
        if (inst == this)
        {
            inst = null;
        }
    }
}
