// Stand-in for UnityEngine.Material (Unity engine): a shader with property values (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source) { shader = source.shader; name = source.name; foreach (var kv in source.m_Values) m_Values[kv.Key] = kv.Value; }

        public Shader shader { get; set; }
        /// <summary>
        /// Unity maps mainTexture and color to "_MainTex" and "_Color". Here they are kept apart
        /// from SetTexture and SetColor.
        /// </summary>
        public Texture mainTexture { get; set; }
        public Color color { get; set; } = Color.white;

        public void SetFloat(string name, float value) { m_Values[name] = value; }
        public float GetFloat(string name) { return m_Values.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetColor(string name, Color value) { m_Values[name] = value; }
        public void SetTexture(string name, Texture value) { m_Values[name] = value; }
    }
}
