// Stand-in for UnityEngine.Physics and ForceMode (Unity engine, PhysX; not on any registry).
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    /// <summary>
    /// Plain physics. Simulate (called by the engine loop once per fixed step, after FixedUpdate)
    /// integrates non-kinematic Rigidbodies (forces, gravity, drag, velocity), moves each body in
    /// sub-steps no longer than its smallest collider so a fast ball does not pass through a thin
    /// collider, pushes a body out of the non-trigger colliders it runs into (bouncing by the
    /// materials' bounciness, slowed by friction while resting on them), and raises OnCollisionEnter/Exit
    /// and OnTriggerEnter/Exit on the transitions, as Unity does.
    /// </summary>
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);
        public static float bounceThreshold = 2f;

        const float Skin = 0.0001f, Friction = 0.6f;
        static HashSet<Pair> contacts = new HashSet<Pair>(new PairComparer());

        public static void Simulate(float step)
        {
            if (step <= 0f) return;
            var shapes = new List<Shape>();
            var bodies = new List<Rigidbody>();
            foreach (GameObject go in Engine.AllObjects)
            {
                if (go == null || !go.activeInHierarchy) continue;
                foreach (Collider c in go.GetComponents<Collider>())
                    if (c.enabled && (c is SphereCollider || c is BoxCollider)) shapes.Add(new Shape(c));
                Rigidbody rb = go.GetComponent<Rigidbody>();
                if (rb != null) bodies.Add(rb);
            }
            foreach (Shape sh in shapes) sh.Update();

            var now = new HashSet<Pair>(new PairComparer());
            foreach (Rigidbody rb in bodies)
            {
                if (rb.isKinematic) { rb.ClearForces(); continue; }
                rb.Integrate(step);
                var own = shapes.FindAll(sh => ReferenceEquals(sh.body, rb));
                if (own.Count == 0) { rb.transform.position = rb.transform.position + rb.velocity * step; rb.Rotate(step); continue; }
                float limit = float.MaxValue, reach = 0f;
                foreach (Shape sh in own) { limit = Mathf.Min(limit, sh.smallest); reach = Mathf.Max(reach, Length(sh.center - rb.transform.position) + sh.bound); }
                if (limit < 0.005f) limit = 0.005f;
                float travel = Length(rb.velocity) * step;
                int n = Mathf.Clamp(Mathf.CeilToInt(travel / limit), 1, 200);
                float sub = step / n;
                // Only shapes within reach of this step's path are tested.
                Vector3 start = rb.transform.position;
                float sweep = travel * 1.5f + reach + Skin;
                var near = shapes.FindAll(b => !ReferenceEquals(b.body, rb) && Length(b.center - start) <= sweep + b.bound);
                for (int i = 0; i < n; i++)
                {
                    rb.transform.position = rb.transform.position + rb.velocity * sub;
                    rb.Rotate(sub);
                    foreach (Shape a in own)
                    {
                        a.Update();
                        foreach (Shape b in near)
                        {
                            if (!Allowed(a, b)) continue;
                            Vector3 normal; float depth;
                            if (!Overlap(a, b, out normal, out depth)) continue;
                            now.Add(new Pair(a.collider, b.collider));
                            if (!a.collider.isTrigger && !b.collider.isTrigger)
                            {
                                Resolve(rb, b.body, a.collider, b.collider, normal, depth);
                                a.Update();
                                if (b.hasBody) b.Update();
                            }
                        }
                    }
                }
            }
            // Pairs where neither side moves under physics only raise trigger messages, and need a
            // (kinematic) Rigidbody on one side.
            var still = shapes.FindAll(sh => !sh.Dynamic);
            foreach (Shape a in still)
            {
                if (!a.hasBody) continue;
                foreach (Shape b in still)
                {
                    if (!(a.collider.isTrigger || b.collider.isTrigger) || Far(a, b) || !Allowed(a, b)) continue;
                    Vector3 normal; float depth;
                    if (Overlap(a, b, out normal, out depth)) now.Add(new Pair(a.collider, b.collider));
                }
            }

            var previous = contacts;
            contacts = now;
            foreach (Pair p in now)
                if (!previous.Contains(p)) Raise(p, true);
            foreach (Pair p in previous)
            {
                if (now.Contains(p) || p.a == null || p.b == null) continue;
                if (!p.a.enabled || !p.b.enabled || !p.a.gameObject.activeInHierarchy || !p.b.gameObject.activeInHierarchy) continue;
                Raise(p, false);
            }
        }

        // Unity's collision matrix: a trigger needs a Rigidbody on either side, a collision needs a
        // non-kinematic Rigidbody on either side; colliders of one body never meet each other.
        static bool Allowed(Shape a, Shape b)
        {
            if (ReferenceEquals(a.collider, b.collider) || (a.hasBody && ReferenceEquals(a.body, b.body))) return false;
            if (a.collider.isTrigger || b.collider.isTrigger) return a.hasBody || b.hasBody;
            return a.Dynamic || b.Dynamic;
        }

        static void Raise(Pair p, bool enter)
        {
            if (p.a.isTrigger || p.b.isTrigger)
            {
                string msg = enter ? "OnTriggerEnter" : "OnTriggerExit";
                Send(p.a, msg, p.b);
                Send(p.b, msg, p.a);
            }
            else
            {
                string msg = enter ? "OnCollisionEnter" : "OnCollisionExit";
                Send(p.a, msg, new Collision(p.b));
                Send(p.b, msg, new Collision(p.a));
            }
        }

        // The message goes to the collider's object and, for a compound body, to the body's object.
        static void Send(Collider receiver, string msg, object arg)
        {
            if (receiver == null || receiver.gameObject == null) return;
            receiver.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
            Rigidbody rb = receiver.attachedRigidbody;
            if (rb != null && !ReferenceEquals(rb.gameObject, receiver.gameObject))
                rb.gameObject.SendMessage(msg, arg, SendMessageOptions.DontRequireReceiver);
        }

        // Moves the body out along the normal (which points from b to a) and takes away the
        // approaching speed, giving back bounciness times it when it is above bounceThreshold.
        static void Resolve(Rigidbody ra, Rigidbody rb, Collider a, Collider b, Vector3 normal, float depth)
        {
            bool otherMoves = rb != null && !rb.isKinematic;
            Vector3 vb = rb != null ? rb.velocity : Vector3.zero;
            float vn = Dot(ra.velocity - vb, normal);
            float ima = 1f / Mathf.Max(ra.mass, 0.0001f), imb = otherMoves ? 1f / Mathf.Max(rb.mass, 0.0001f) : 0f;
            float share = ima / (ima + imb);
            depth = Mathf.Max(depth, 0f);
            ra.transform.position = ra.transform.position + normal * (depth * share);
            if (otherMoves) rb.transform.position = rb.transform.position - normal * (depth * (1f - share));
            if (vn >= 0f) return;
            float e = (a.Bounciness() + b.Bounciness()) * 0.5f;
            bool resting = -vn < bounceThreshold;
            if (resting) e = 0f;
            float j = -(1f + e) * vn / (ima + imb);
            // A body resting or rolling on a collider is slowed along it by friction (Unity's default material, 0.6),
            // at most 0.6 of the push that holds it up; an impact keeps its speed along the surface.
            Vector3 slide = ra.velocity - vb - normal * vn;
            float sliding = Length(slide), jt = resting ? Mathf.Min(sliding / (ima + imb), Friction * j) : 0f;
            if (sliding > 1e-6f) slide = slide * (jt / sliding);
            ra.velocity = ra.velocity + normal * (j * ima) - slide * ima;
            if (otherMoves) rb.velocity = rb.velocity - normal * (j * imb) + slide * imb;
        }

        // ---- shapes and overlap tests (normal points from b towards a) ----

        // A collider's world shape for this step: a sphere (center, radius) or an oriented box
        // (center, unit axes, half extents); bound is the radius of a sphere around either.
        class Shape
        {
            public readonly Collider collider;
            public readonly Rigidbody body;
            public readonly bool sphere, hasBody;
            public Vector3 center;
            public float radius, bound, smallest;
            public Vector3[] axis = new Vector3[3];
            public float[] ext = new float[3];

            public Shape(Collider c) { collider = c; body = c.attachedRigidbody; hasBody = body != null; if (!hasBody) body = null; sphere = c is SphereCollider; }
            public bool Dynamic { get { return hasBody && !body.isKinematic; } }

            public void Update()
            {
                Transform t = collider.transform;
                Vector3 s = LossyScale(t);
                if (sphere)
                {
                    var sc = (SphereCollider)collider;
                    center = t.TransformPoint(sc.center);
                    radius = sc.radius * Mathf.Max(s.x, Mathf.Max(s.y, s.z));
                    bound = smallest = radius;
                    return;
                }
                var bc = (BoxCollider)collider;
                center = t.TransformPoint(bc.center);
                Quaternion r = t.rotation;
                axis[0] = r * new Vector3(1f, 0f, 0f); axis[1] = r * new Vector3(0f, 1f, 0f); axis[2] = r * new Vector3(0f, 0f, 1f);
                ext[0] = Mathf.Abs(bc.size.x * s.x) * 0.5f; ext[1] = Mathf.Abs(bc.size.y * s.y) * 0.5f; ext[2] = Mathf.Abs(bc.size.z * s.z) * 0.5f;
                bound = Mathf.Sqrt(ext[0] * ext[0] + ext[1] * ext[1] + ext[2] * ext[2]);
                smallest = Mathf.Min(ext[0], Mathf.Min(ext[1], ext[2]));
            }
        }

        static bool Overlap(Shape a, Shape b, out Vector3 normal, out float depth)
        {
            normal = new Vector3(0f, 1f, 0f); depth = 0f;
            if (Far(a, b)) return false;
            if (a.sphere && b.sphere) return SphereSphere(a, b, out normal, out depth);
            if (a.sphere) return SphereBox(a, b, out normal, out depth);
            if (b.sphere)
            {
                bool hit = SphereBox(b, a, out normal, out depth);
                normal = normal * -1f;
                return hit;
            }
            return BoxBox(a, b, out normal, out depth);
        }

        static bool Far(Shape a, Shape b)
        {
            float dx = a.center.x - b.center.x, dy = a.center.y - b.center.y, dz = a.center.z - b.center.z, r = a.bound + b.bound + Skin;
            return dx * dx + dy * dy + dz * dz > r * r;
        }

        static bool SphereSphere(Shape a, Shape b, out Vector3 normal, out float depth)
        {
            Vector3 d = a.center - b.center;
            float dist = Length(d);
            normal = dist > 1e-6f ? d * (1f / dist) : new Vector3(0f, 1f, 0f);
            depth = a.radius + b.radius - dist;
            return depth > -Skin;
        }

        static bool SphereBox(Shape s, Shape box, out Vector3 normal, out float depth)
        {
            Vector3 d = s.center - box.center;
            Vector3 closest = box.center;
            bool inside = true;
            for (int i = 0; i < 3; i++)
            {
                float t = Dot(d, box.axis[i]);
                if (t > box.ext[i]) { t = box.ext[i]; inside = false; }
                else if (t < -box.ext[i]) { t = -box.ext[i]; inside = false; }
                closest = closest + box.axis[i] * t;
            }
            if (!inside)
            {
                Vector3 off = s.center - closest;
                float dist = Length(off);
                normal = dist > 1e-6f ? off * (1f / dist) : new Vector3(0f, 1f, 0f);
                depth = s.radius - dist;
                return depth > -Skin;
            }
            // Centre inside the box: out through the nearest face.
            int best = 0; float bestGap = float.MaxValue; float sign = 1f;
            for (int i = 0; i < 3; i++)
            {
                float t = Dot(d, box.axis[i]);
                float gap = box.ext[i] - Mathf.Abs(t);
                if (gap < bestGap) { bestGap = gap; best = i; sign = t >= 0f ? 1f : -1f; }
            }
            normal = box.axis[best] * sign;
            depth = s.radius + bestGap;
            return true;
        }

        // Separating axis test over the 15 axes of two oriented boxes.
        static bool BoxBox(Shape a, Shape b, out Vector3 normal, out float depth)
        {
            Vector3 d = a.center - b.center;
            normal = new Vector3(0f, 1f, 0f); depth = float.MaxValue;
            var axes = new List<Vector3>(15);
            axes.AddRange(a.axis); axes.AddRange(b.axis);
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++) axes.Add(Cross(a.axis[i], b.axis[j]));
            foreach (Vector3 raw in axes)
            {
                float len = Length(raw);
                if (len < 1e-5f) continue;
                Vector3 n = raw * (1f / len);
                float ra = 0f, rb = 0f;
                for (int i = 0; i < 3; i++) { ra += a.ext[i] * Mathf.Abs(Dot(a.axis[i], n)); rb += b.ext[i] * Mathf.Abs(Dot(b.axis[i], n)); }
                float dist = Dot(d, n);
                float overlap = ra + rb - Mathf.Abs(dist);
                if (overlap <= -Skin) { depth = overlap; return false; }
                if (overlap < depth) { depth = overlap; normal = dist >= 0f ? n : n * -1f; }
            }
            return true;
        }

        internal static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        internal static float Length(Vector3 v) { return Mathf.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z); }
        static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }

        internal static Vector3 LossyScale(Transform t)
        {
            Vector3 s = t.lossyScale;
            return new Vector3(Mathf.Abs(s.x), Mathf.Abs(s.y), Mathf.Abs(s.z));
        }

        struct Pair
        {
            public Collider a, b;
            public Pair(Collider a, Collider b) { this.a = a; this.b = b; }
        }

        class PairComparer : IEqualityComparer<Pair>
        {
            public bool Equals(Pair x, Pair y)
            {
                return (ReferenceEquals(x.a, y.a) && ReferenceEquals(x.b, y.b)) || (ReferenceEquals(x.a, y.b) && ReferenceEquals(x.b, y.a));
            }
            public int GetHashCode(Pair p) { return RuntimeHelpers.GetHashCode(p.a) ^ RuntimeHelpers.GetHashCode(p.b); }
        }
    }
}
