// Stand-in for UnityEngine.Shader (Unity engine): global keywords and properties kept in tables (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Shader : Object
    {
        static readonly HashSet<string> s_Keywords = new HashSet<string>();
        static readonly Dictionary<string, object> s_Globals = new Dictionary<string, object>();

        /// <summary>
        /// Gives a new Shader for any name, unlike Unity, which returns null when no shader has
        /// that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public static int PropertyToID(string name) { return name.GetHashCode(); }

        public static void EnableKeyword(string keyword) { s_Keywords.Add(keyword); }
        public static void DisableKeyword(string keyword) { s_Keywords.Remove(keyword); }
        public static bool IsKeywordEnabled(string keyword) { return s_Keywords.Contains(keyword); }
        public static void SetGlobalFloat(string name, float value) { s_Globals[name] = value; }
        public static void SetGlobalColor(string name, Color value) { s_Globals[name] = value; }
        public static void SetGlobalVector(string name, Vector4 value) { s_Globals[name] = value; }
        public static float GetGlobalFloat(string name) { return s_Globals.TryGetValue(name, out object v) && v is float f ? f : 0f; }
    }
}
