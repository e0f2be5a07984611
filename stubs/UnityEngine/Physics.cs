// Stand-in for Unity: colliders and the physics queries, over axis-aligned bounds of the active box and sphere colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum QueryTriggerInteraction
    {
        Collide
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
    }

    public struct RaycastHit
    {
        internal Collider m_Collider;

        public Transform transform => m_Collider != null ? m_Collider.transform : null;
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        // Texture coordinates exist only for mesh colliders, which the stand-in has not.
        public Vector2 textureCoord => Vector2.zero;
    }

    public static class Physics
    {
        // A collider in world space: its axis-aligned bounds (c, h = half extents); r >= 0 for a sphere.
        private struct Shape
        {
            public Vector3 c;
            public Vector3 h;
            public float r;
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            var best = float.PositiveInfinity;
            foreach (var col in Colliders(~(1 << 2)))
            {
                var s = ShapeOf(col, col.transform.position, col.transform.rotation);
                float t;
                Vector3 normal;
                if (s.r >= 0f)
                {
                    var oc = ray.origin - s.c;
                    var b = Vector3.Dot(oc, ray.direction);
                    var disc = b * b - (oc.sqrMagnitude - s.r * s.r);
                    if (oc.sqrMagnitude <= s.r * s.r || disc < 0f) continue;
                    t = -b - (float)Math.Sqrt(disc);
                    normal = (ray.origin + ray.direction * t - s.c).normalized;
                }
                else if (Inside(ray.origin - s.c, s.h) || !Sweep(ray.origin, ray.direction, s.c, s.h, out t, out normal)) continue;
                if (t < 0f || t >= best) continue;
                best = t;
                hitInfo = new RaycastHit { m_Collider = col, point = ray.origin + ray.direction * t, normal = normal, distance = t };
            }
            return hitInfo.m_Collider != null;
        }

        // Hits of colliders that overlap the box at the start have distance 0, point zero and the normal opposite to the sweep.
        public static int BoxCastNonAlloc(Vector3 center, Vector3 halfExtents, Vector3 direction, RaycastHit[] results,
            Quaternion orientation, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            // A turned query box is widened here to the axis-aligned box that holds it, where
            // Unity sweeps the oriented box.
            var h = Bounds(halfExtents, orientation);
            var dir = direction.normalized;
            var count = 0;
            foreach (var col in Colliders(layerMask))
            {
                if (count == results.Length) break;
                var s = ShapeOf(col, col.transform.position, col.transform.rotation);
                var e = s.h + h;
                if (Inside(center - s.c, e))
                {
                    results[count++] = new RaycastHit { m_Collider = col, normal = -dir };
                    continue;
                }
                if (!Sweep(center, dir, s.c, e, out var t, out var normal) || t < 0f || t > maxDistance) continue;
                var m = center + dir * t;
                var p = new Vector3();
                for (var i = 0; i < 3; i++)
                {
                    p = Set(p, i, normal.Get(i) != 0f
                        ? s.c.Get(i) + normal.Get(i) * s.h.Get(i)
                        : (Math.Max(m.Get(i) - h.Get(i), s.c.Get(i) - s.h.Get(i)) + Math.Min(m.Get(i) + h.Get(i), s.c.Get(i) + s.h.Get(i))) * 0.5f);
                }
                results[count++] = new RaycastHit { m_Collider = col, point = p, normal = normal, distance = t };
            }
            return count;
        }

        public static int OverlapBoxNonAlloc(Vector3 center, Vector3 halfExtents, Collider[] results, Quaternion orientation,
            int mask, QueryTriggerInteraction queryTriggerInteraction)
        {
            return Overlap(new Shape { c = center, h = Bounds(halfExtents, orientation), r = -1f }, results, mask);
        }

        public static int OverlapSphereNonAlloc(Vector3 position, float radius, Collider[] results, int layerMask,
            QueryTriggerInteraction queryTriggerInteraction)
        {
            return Overlap(new Shape { c = position, h = Vector3.one * radius, r = radius }, results, layerMask);
        }

        // The battle lies in the x/y plane, so boxes are pushed apart along x or y, never along z.
        public static bool ComputePenetration(Collider colliderA, Vector3 positionA, Quaternion rotationA,
            Collider colliderB, Vector3 positionB, Quaternion rotationB, out Vector3 direction, out float distance)
        {
            direction = Vector3.zero;
            distance = 0f;
            var a = ShapeOf(colliderA, positionA, rotationA);
            var b = ShapeOf(colliderB, positionB, rotationB);
            var d = a.c - b.c;
            if (a.r >= 0f && b.r >= 0f)
            {
                distance = a.r + b.r - d.magnitude;
                direction = d == Vector3.zero ? Vector3.up : d.normalized;
                return distance > 0f;
            }
            if (a.r >= 0f || b.r >= 0f)
            {
                var sphere = a.r >= 0f ? a : b;
                var box = a.r >= 0f ? b : a;
                var v = sphere.c - Closest(box, sphere.c);
                if (v != Vector3.zero)
                {
                    distance = sphere.r - v.magnitude;
                    direction = a.r >= 0f ? v.normalized : -v.normalized;
                    return distance > 0f;
                }
            }
            // A sphere whose centre lies inside the box reaches this point and is pushed out as a
            // cube with half extents equal to its radius, where Unity measures the sphere itself.
            var ox = a.h.x + b.h.x - Math.Abs(d.x);
            var oy = a.h.y + b.h.y - Math.Abs(d.y);
            if (ox <= 0f || oy <= 0f || a.h.z + b.h.z - Math.Abs(d.z) <= 0f) return false;
            if (ox < oy) direction = new Vector3(d.x < 0f ? -1f : 1f, 0f, 0f);
            else direction = new Vector3(0f, d.y < 0f ? -1f : 1f, 0f);
            distance = Math.Min(ox, oy);
            return true;
        }

        private static int Overlap(Shape q, Collider[] results, int mask)
        {
            var count = 0;
            foreach (var col in Colliders(mask))
            {
                if (count == results.Length) break;
                var s = ShapeOf(col, col.transform.position, col.transform.rotation);
                bool hit;
                if (q.r >= 0f && s.r >= 0f) hit = (q.c - s.c).magnitude <= q.r + s.r;
                else if (q.r >= 0f) hit = (q.c - Closest(s, q.c)).magnitude <= q.r;
                else if (s.r >= 0f) hit = (s.c - Closest(q, s.c)).magnitude <= s.r;
                else hit = Inside(q.c - s.c, q.h + s.h, true);
                if (hit) results[count++] = col;
            }
            return count;
        }

        // The colliders on active objects whose layer is in the mask.
        private static IEnumerable<Collider> Colliders(int mask)
        {
            foreach (var col in Object.FindObjectsOfType<Collider>())
            {
                if ((mask & (1 << col.gameObject.layer)) != 0)
                {
                    yield return col;
                }
            }
        }

        /// <summary>
        /// A turned box collider becomes the larger axis-aligned box that holds it. Queries can
        /// therefore hit or overlap its corners' surroundings where Unity, which tests the oriented
        /// box, would miss.
        /// </summary>
        private static Shape ShapeOf(Collider col, Vector3 position, Quaternion rotation)
        {
            var scale = col.transform.lossyScale;
            if (col is SphereCollider sphere)
            {
                var r = sphere.radius * Math.Max(Math.Abs(scale.x), Math.Max(Math.Abs(scale.y), Math.Abs(scale.z)));
                return new Shape { c = position + rotation * Mul(sphere.center, scale), h = Vector3.one * r, r = r };
            }
            var box = (BoxCollider)col;
            return new Shape { c = position + rotation * Mul(box.center, scale), h = Bounds(Mul(box.size, scale) * 0.5f, rotation), r = -1f };
        }

        // Half extents of the axis-aligned bounds of a box turned by the rotation.
        private static Vector3 Bounds(Vector3 half, Quaternion rotation)
        {
            var ex = rotation * new Vector3(half.x, 0f, 0f);
            var ey = rotation * new Vector3(0f, half.y, 0f);
            var ez = rotation * new Vector3(0f, 0f, half.z);
            return new Vector3(Math.Abs(ex.x) + Math.Abs(ey.x) + Math.Abs(ez.x), Math.Abs(ex.y) + Math.Abs(ey.y) + Math.Abs(ez.y),
                Math.Abs(ex.z) + Math.Abs(ey.z) + Math.Abs(ez.z));
        }

        // Ray against a box (slab test): entry distance and the normal of the face entered.
        private static bool Sweep(Vector3 origin, Vector3 dir, Vector3 c, Vector3 h, out float t, out Vector3 normal)
        {
            t = float.NegativeInfinity;
            normal = Vector3.zero;
            var exit = float.PositiveInfinity;
            for (var i = 0; i < 3; i++)
            {
                float o = origin.Get(i) - c.Get(i), d = dir.Get(i), ext = h.Get(i);
                if (d == 0f)
                {
                    if (Math.Abs(o) > ext) return false;
                    continue;
                }
                float t1 = (-ext - o) / d, t2 = (ext - o) / d;
                if (t1 > t2) (t1, t2) = (t2, t1);
                if (t1 > t)
                {
                    t = t1;
                    normal = Set(Vector3.zero, i, d > 0f ? -1f : 1f);
                }
                exit = Math.Min(exit, t2);
            }
            return t <= exit && !float.IsNegativeInfinity(t);
        }

        private static bool Inside(Vector3 d, Vector3 h, bool touching = false)
        {
            return touching
                ? Math.Abs(d.x) <= h.x && Math.Abs(d.y) <= h.y && Math.Abs(d.z) <= h.z
                : Math.Abs(d.x) < h.x && Math.Abs(d.y) < h.y && Math.Abs(d.z) < h.z;
        }

        private static Vector3 Closest(Shape box, Vector3 p)
        {
            return new Vector3(Mathf.Clamp(p.x, box.c.x - box.h.x, box.c.x + box.h.x), Mathf.Clamp(p.y, box.c.y - box.h.y, box.c.y + box.h.y),
                Mathf.Clamp(p.z, box.c.z - box.h.z, box.c.z + box.h.z));
        }

        private static Vector3 Mul(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

        private static float Get(this Vector3 v, int i) => i == 0 ? v.x : i == 1 ? v.y : v.z;

        private static Vector3 Set(Vector3 v, int i, float value)
        {
            if (i == 0) v.x = value;
            else if (i == 1) v.y = value;
            else v.z = value;
            return v;
        }
    }
}
