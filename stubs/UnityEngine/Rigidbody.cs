// Stand-in for UnityEngine.Rigidbody (Unity engine, PhysX; not on any registry).
namespace UnityEngine
{
    /// <summary>
    /// Keeps velocity and the forces added since the last physics step. Physics.Simulate applies
    /// the forces (Force and Acceleration over the step, Impulse and VelocityChange at once),
    /// gravity and drag, then moves the transform, as PhysX does.
    /// </summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool useGravity = true;
        bool m_IsKinematic;
        // A body made kinematic stops (PhysX zeroes its velocities and drops pending forces).
        public bool isKinematic
        {
            get { return m_IsKinematic; }
            set
            {
                if (value && !m_IsKinematic) { velocity = angularVelocity = Vector3.zero; ClearForces(); }
                m_IsKinematic = value;
            }
        }
        public float mass = 1f;
        public float drag;
        public float angularDrag = 0.05f;

        Vector3 force, acceleration, impulse, velocityChange, torque, angularChange;

        public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            switch (mode)
            {
                case ForceMode.Force: force = force + f; break;
                case ForceMode.Acceleration: acceleration = acceleration + f; break;
                case ForceMode.Impulse: impulse = impulse + f; break;
                default: velocityChange = velocityChange + f; break;
            }
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }

        // The body is treated as a unit sphere of inertia, so torque divides by mass.
        public void AddTorque(Vector3 t, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            if (mode == ForceMode.Force || mode == ForceMode.Acceleration) torque = torque + (mode == ForceMode.Force ? t * (1f / mass) : t);
            else angularChange = angularChange + (mode == ForceMode.Impulse ? t * (1f / mass) : t);
        }

        internal void ClearForces()
        {
            force = acceleration = impulse = velocityChange = torque = angularChange = Vector3.zero;
        }

        internal void Integrate(float dt)
        {
            float inv = 1f / Mathf.Max(mass, 0.0001f);
            Vector3 a = force * inv + acceleration;
            if (useGravity) a = a + Physics.gravity;
            velocity = velocity + a * dt + impulse * inv + velocityChange;
            velocity = velocity * Mathf.Clamp01(1f - drag * dt);
            angularVelocity = angularVelocity + torque * dt + angularChange;
            angularVelocity = angularVelocity * Mathf.Clamp01(1f - angularDrag * dt);
            ClearForces();
        }

        internal void Rotate(float dt)
        {
            float w = Physics.Length(angularVelocity);
            if (w < 1e-6f) return;
            float half = w * dt * 0.5f;
            float s = Mathf.Sin(half) / w;
            var q = new Quaternion(angularVelocity.x * s, angularVelocity.y * s, angularVelocity.z * s, Mathf.Cos(half));
            transform.rotation = q * transform.rotation;
        }
    }
}
