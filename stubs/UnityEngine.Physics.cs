// Stand-in for the Unity engine's physics: plain box physics. A Rigidbody integrates gravity and
// the forces and torques added to it once a fixed step, with a solid box's inertia; colliders are
// boxes (their world-axis bounds); trigger overlaps and first contacts send OnTrigger* and
// OnCollisionEnter; a moving body that meets a solid box is stopped there. No friction, no spin
// from contacts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [Flags]
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezePositionY = 4,
        FreezeRotationY = 32,
    }

    public sealed class Rigidbody : Component
    {
        public float mass = 1;
        internal float drag;
        internal float angularDrag = 0.05f;
        public Vector3 velocity;
        public RigidbodyConstraints constraints;
        public bool freezeRotation;
        internal bool useGravity = true;
        internal bool isKinematic;
        internal Vector3 angularVelocity;
        internal Vector3 force;
        internal Vector3 torque;
        internal bool sleeping;

        public void AddForce(Vector3 f) => force += f;
        public void AddRelativeForce(Vector3 f) => force += transform.rotation * f;
        public void AddRelativeTorque(Vector3 t) => torque += transform.rotation * t;

        /// <summary>True once a step has left the body (almost) still.</summary>
        public bool IsSleeping() => sleeping;
    }

    public class Collider : Component
    {
        public bool isTrigger;

        internal Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    var body = t.gameObject.GetComponent<Rigidbody>();
                    if (body != null) return body;
                }
                return null;
            }
        }

        /// <summary>
        /// Any collider other than a box has no size here, just a point at its object's position.
        /// In Unity each collider type has its own shape and bounds.
        /// </summary>
        internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
    }

    /// <summary>A box of `size` around `center`, both in the object's own axes.</summary>
    public sealed class BoxCollider : Collider
    {
        internal Vector3 center;
        internal Vector3 size = new Vector3(1, 1, 1);

        internal override void Bounds(out Vector3 min, out Vector3 max)
        {
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            Quaternion r = transform.rotation;
            Vector3 p = transform.position;
            for (int i = 0; i < 8; i++)
            {
                var corner = new Vector3(center.x + size.x * ((i & 1) == 0 ? -0.5f : 0.5f),
                    center.y + size.y * ((i & 2) == 0 ? -0.5f : 0.5f), center.z + size.z * ((i & 4) == 0 ? -0.5f : 0.5f));
                // The object's scale is left out. In Unity a box collider grows with its
                // transform's scale.
                Vector3 w = p + r * corner;
                min = new Vector3(Math.Min(min.x, w.x), Math.Min(min.y, w.y), Math.Min(min.z, w.z));
                max = new Vector3(Math.Max(max.x, w.x), Math.Max(max.y, w.y), Math.Max(max.z, w.z));
            }
        }
    }

    public sealed class Collision
    {
        /// <summary>The other body's velocity less this one's, at the moment of contact.</summary>
        public Vector3 relativeVelocity { get; internal set; }
    }

    public struct RaycastHit
    {
        public float distance { get; internal set; }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        static readonly HashSet<(Collider, Collider)> triggers = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<(int, int)> ignored = new HashSet<(int, int)>();
        const float Touch = 0.001f;

        internal static void Reset()
        {
            contacts.Clear();
            triggers.Clear();
            gravity = new Vector3(0, -9.81f, 0);
        }

        static List<Collider> Colliders() => Host.objects.Where(o => o.inScene && o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<Collider>()).Where(c => !c.destroyed).ToList();

        /// <summary>The nearest solid box along the ray, leaving out boxes that hold its origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            hitInfo = default;
            Vector3 d = direction.normalized;
            float best = float.MaxValue;
            // Trigger colliders are never hit here, and no layer mask applies, so the Ignore
            // Raycast layer is hit too. In Unity raycasts hit triggers by default and skip that
            // layer.
            foreach (Collider c in Colliders().Where(c => !c.isTrigger))
            {
                // The ray meets the box's world-axis bounds, so a rotated box is hit where its
                // bounds reach. Unity tests the rotated box itself.
                c.Bounds(out Vector3 min, out Vector3 max);
                if (Inside(origin, min, max)) continue;
                float near = 0, far = float.MaxValue;
                if (!Slab(origin.x, d.x, min.x, max.x, ref near, ref far) || !Slab(origin.y, d.y, min.y, max.y, ref near, ref far) ||
                    !Slab(origin.z, d.z, min.z, max.z, ref near, ref far)) continue;
                if (near < best)
                {
                    best = near;
                    hitInfo = new RaycastHit { distance = near };
                }
            }
            return best < float.MaxValue;
        }

        static bool Inside(Vector3 p, Vector3 min, Vector3 max) =>
            p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;

        static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }

        /// <summary>One fixed step: integrate the bodies, then stop contacts and report triggers.</summary>
        internal static void Step(float dt)
        {
            List<Collider> colliders = Colliders();
            var bodies = Host.objects.Where(o => o.inScene && o.activeInHierarchy).Select(o => o.rigidbody)
                .Where(b => b != null && !b.isKinematic).ToList();
            foreach (Rigidbody b in bodies) Integrate(b, colliders, dt);

            var touching = new HashSet<(Collider, Collider)>();
            var overlapping = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], c = colliders[j];
                    Rigidbody ba = a.attachedRigidbody, bc = c.attachedRigidbody;
                    if (ba == bc && ba != null) continue;
                    if (ba == null && bc == null) continue;
                    int la = a.gameObject.layer, lc = c.gameObject.layer;
                    if (ignored.Contains((Math.Min(la, lc), Math.Max(la, lc)))) continue;
                    if (a.isTrigger || c.isTrigger)
                    {
                        if (Overlap(a, c, 0)) overlapping.Add((a, c));
                    }
                    else if ((ba != null && !ba.isKinematic) || (bc != null && !bc.isKinematic))
                    {
                        // Contacts use the same world-axis bounds, so rotated boxes touch at a
                        // distance where Unity, with the true shapes, finds none.
                        if (Overlap(a, c, Touch)) Resolve(a, ba, c, bc, touching);
                    }
                }
            foreach (var pair in contacts.Where(p => !touching.Contains(p)).ToList()) contacts.Remove(pair);

            foreach (var pair in overlapping)
                Send(pair.Item1, pair.Item2, triggers.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
            foreach (var pair in triggers.Where(p => !overlapping.Contains(p)).ToList())
                if (!pair.Item1.destroyed && !pair.Item2.destroyed) Send(pair.Item1, pair.Item2, "OnTriggerExit");
            triggers.Clear();
            triggers.UnionWith(overlapping);

            foreach (Rigidbody b in bodies)
                b.sleeping = b.velocity.magnitude < 0.05f && b.angularVelocity.magnitude < 0.05f;
        }

        static void Integrate(Rigidbody b, List<Collider> colliders, float dt)
        {
            Transform t = b.transform;
            Quaternion r = t.rotation;
            if (b.useGravity) b.velocity += gravity * dt;
            b.velocity += b.force / b.mass * dt;
            Vector3 inertia = Inertia(b, colliders);
            Vector3 local = Quaternion.Inverse(r) * b.torque;
            b.angularVelocity += r * new Vector3(local.x / inertia.x, local.y / inertia.y, local.z / inertia.z) * dt;
            b.force = b.torque = Vector3.zero;
            b.velocity *= Math.Max(0, 1 - b.drag * dt);
            b.angularVelocity *= Math.Max(0, 1 - b.angularDrag * dt);
            if ((b.constraints & RigidbodyConstraints.FreezePositionY) != 0) b.velocity.y = 0;
            if ((b.constraints & RigidbodyConstraints.FreezeRotationY) != 0) b.angularVelocity.y = 0;
            if (b.freezeRotation) b.angularVelocity = Vector3.zero;
            t.position += b.velocity * dt;
            float w = b.angularVelocity.magnitude;
            if (w > 1e-6f) t.rotation = Quaternion.AngleAxis(w * dt * 180f / (float)Math.PI, b.angularVelocity / w) * r;
        }

        /// <summary>A solid box's inertia about its own axes, from the body's first box.</summary>
        static Vector3 Inertia(Rigidbody b, List<Collider> colliders)
        {
            // Only the first box attached to the body sets its inertia, with its size unscaled.
            // Unity builds the inertia tensor from all of the body's colliders.
            var box = colliders.OfType<BoxCollider>().FirstOrDefault(c => c.attachedRigidbody == b);
            Vector3 s = box != null ? box.size : new Vector3(1, 1, 1);
            float k = b.mass / 12f;
            return new Vector3(Math.Max(k * (s.y * s.y + s.z * s.z), 1e-4f), Math.Max(k * (s.x * s.x + s.z * s.z), 1e-4f),
                Math.Max(k * (s.x * s.x + s.y * s.y), 1e-4f));
        }

        /// <summary>Whether the two boxes' bounds overlap, or come within margin of it.</summary>
        static bool Overlap(Collider a, Collider b, float margin)
        {
            a.Bounds(out Vector3 aMin, out Vector3 aMax);
            b.Bounds(out Vector3 bMin, out Vector3 bMax);
            return aMin.x < bMax.x + margin && bMin.x < aMax.x + margin && aMin.y < bMax.y + margin && bMin.y < aMax.y + margin &&
                aMin.z < bMax.z + margin && bMin.z < aMax.z + margin;
        }

        /// <summary>Pushes the moving body (or both) out along the axis of least overlap and stops it there.</summary>
        static void Resolve(Collider a, Rigidbody ba, Collider c, Rigidbody bc, HashSet<(Collider, Collider)> touching)
        {
            Vector3 va = ba != null ? ba.velocity : Vector3.zero, vc = bc != null ? bc.velocity : Vector3.zero;
            a.Bounds(out Vector3 aMin, out Vector3 aMax);
            c.Bounds(out Vector3 cMin, out Vector3 cMax);
            float[] pen = { Math.Min(aMax.x - cMin.x, cMax.x - aMin.x), Math.Min(aMax.y - cMin.y, cMax.y - aMin.y), Math.Min(aMax.z - cMin.z, cMax.z - aMin.z) };
            int axis = Array.IndexOf(pen, pen.Min());
            float side = Get(aMin + aMax, axis) >= Get(cMin + cMax, axis) ? 1 : -1;
            bool aMoves = ba != null && !ba.isKinematic, cMoves = bc != null && !bc.isKinematic;
            float share = aMoves && cMoves ? 0.5f : 1;
            if (pen[axis] > 0)
            {
                if (aMoves) ba.transform.position += Axis(axis, side * pen[axis] * share);
                if (cMoves) bc.transform.position += Axis(axis, -side * pen[axis] * share);
            }
            if (aMoves && Get(ba.velocity, axis) * side < 0) ba.velocity = Set(ba.velocity, axis, 0);
            if (cMoves && Get(bc.velocity, axis) * side > 0) bc.velocity = Set(bc.velocity, axis, 0);
            touching.Add((a, c));
            // Only OnCollisionEnter is sent, once per new pair. Unity also sends OnCollisionStay
            // each step and OnCollisionExit on separation.
            if (contacts.Add((a, c)))
            {
                SendCollision(a, ba, vc - va);
                SendCollision(c, bc, va - vc);
            }
        }

        static float Get(Vector3 v, int axis) => axis == 0 ? v.x : axis == 1 ? v.y : v.z;
        static Vector3 Set(Vector3 v, int axis, float value) { if (axis == 0) v.x = value; else if (axis == 1) v.y = value; else v.z = value; return v; }
        static Vector3 Axis(int axis, float value) => Set(Vector3.zero, axis, value);

        static void SendCollision(Collider self, Rigidbody body, Vector3 relative)
        {
            var collision = new Collision { relativeVelocity = relative };
            foreach (GameObject target in Targets(self, body)) Host.SendToAll(target, "OnCollisionEnter", collision);
        }

        static void Send(Collider a, Collider b, string message)
        {
            foreach (GameObject target in Targets(a, a.attachedRigidbody)) Host.SendToAll(target, message, b);
            foreach (GameObject target in Targets(b, b.attachedRigidbody)) Host.SendToAll(target, message, a);
        }

        /// <summary>The collider's object and, when it differs, its rigidbody's object.</summary>
        static IEnumerable<GameObject> Targets(Collider c, Rigidbody body)
        {
            yield return c.gameObject;
            if (body != null && body.gameObject != c.gameObject) yield return body.gameObject;
        }
    }
}
