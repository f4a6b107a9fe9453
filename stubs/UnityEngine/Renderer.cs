// Stand-in for UnityEngine.Renderer and SkinnedMeshRenderer (Unity engine): materials and a property block (nothing is drawn).
namespace UnityEngine
{
    public class Renderer : Component
    {
        readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();

        public bool enabled { get; set; } = true;
        public Material material { get; set; }
        /// <summary>
        /// material and sharedMaterial share one field here, while Unity's material getter gives
        /// the renderer its own copy of the shared material.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get; set; } = new Material[0];
        public Material[] sharedMaterials { get { return materials; } set { materials = value; } }

        public void GetPropertyBlock(MaterialPropertyBlock dest)
        {
            dest.Clear();
            foreach (var kv in m_Block.m_Values) dest.m_Values[kv.Key] = kv.Value;
        }

        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            m_Block.Clear();
            if (properties != null) foreach (var kv in properties.m_Values) m_Block.m_Values[kv.Key] = kv.Value;
        }
    }

    public class SkinnedMeshRenderer : Renderer { }

    public class MeshRenderer : Renderer { }
}
