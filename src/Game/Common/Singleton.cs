/// <summary>
/// One shared instance of T, made on first use; a class may also derive from Singleton of itself.
/// </summary>
public class Singleton<T> where T : class, new()
{
    private static T s_Instance;
    private static readonly object s_Lock = new object();

    public static T Instance
    {
        get
        {
            if (s_Instance == null)
            {
                lock (s_Lock)
                {
                    if (s_Instance == null)
                    {
                        s_Instance = new T();
                    }
                }
            }
            return s_Instance;
        }
    }

    public static T GetInstance()
    {
        return Instance;
    }
}
