// Stand-in for UnityEngine.Physics, Ray, RaycastHit and Collider (Unity engine): a ray hits the enabled colliders of active objects whose box contains the ray's line in x/y (the UI's flat boxes).
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Physics
    {
        /// <summary>
        /// Ignores the ray's direction and z, unlike Unity, which casts along it.
        /// </summary>
        public static RaycastHit[] RaycastAll(Ray ray)
        {
            var hits = new List<RaycastHit>();
            foreach (GameObject root in GameObject.s_Roots.ToArray())
                foreach (Collider c in root.GetComponentsInChildren<Collider>())
                    if (c.enabled && c.Contains(ray.origin)) hits.Add(new RaycastHit { collider = c, point = ray.origin });
            return hits.ToArray();
        }
    }

    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 origin { get; set; }
        public Vector3 direction { get; set; }
    }

    public struct RaycastHit
    {
        public Collider collider { get; set; }
        public Vector3 point { get; set; }
        public Transform transform { get { return collider != null ? collider.transform : null; } }
    }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;

        // Whether the point lies inside the collider's box seen along z.
        internal bool Contains(Vector3 world)
        {
            Vector3 l = transform.InverseTransformPoint(world) - center;
            return System.Math.Abs(l.x) <= size.x / 2f && System.Math.Abs(l.y) <= size.y / 2f;
        }
    }

    public class BoxCollider : Collider { }
}
