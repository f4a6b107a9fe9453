using Games.LogicObj;

/// <summary>A handle on the main player's object, taken from ObjManager.MainPlayer.</summary>
public class MainPlayer
{
    private readonly Obj_MainPlayer m_Obj;

    public MainPlayer(Obj_MainPlayer obj)
    {
        m_Obj = obj;
    }

    public Obj_MainPlayer Obj
    {
        get { return m_Obj; }
    }

    public static implicit operator MainPlayer(Obj_MainPlayer obj)
    {
        return obj != null ? new MainPlayer(obj) : null;
    }
}
