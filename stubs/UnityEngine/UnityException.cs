// Stand-in for UnityEngine.UnityException (Unity engine).
namespace UnityEngine
{
    public class UnityException : System.Exception
    {
        public UnityException(string message) : base(message) { }
    }
}
