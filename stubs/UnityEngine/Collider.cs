// Stand-in for UnityEngine.Collider, BoxCollider, SphereCollider and PhysicMaterial (Unity engine, PhysX; not on any registry).
namespace UnityEngine
{
    public class PhysicMaterial : Object
    {
        public float bounciness;
    }

    /// <summary>A collider belongs to the Rigidbody on its object or the nearest parent.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public PhysicMaterial sharedMaterial;
        public PhysicMaterial material { get { return sharedMaterial; } set { sharedMaterial = value; } }

        public Rigidbody attachedRigidbody
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    Rigidbody rb = t.GetComponent<Rigidbody>();
                    if (rb != null) return rb;
                }
                return null;
            }
        }

        internal float Bounciness() { return sharedMaterial != null ? sharedMaterial.bounciness : 0f; }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1f, 1f, 1f);
    }

    /// <summary>What one side of a contact is told about the other side.</summary>
    public class Collision
    {
        readonly Collider other;

        internal Collision(Collider other) { this.other = other; }

        public Collider collider { get { return other; } }
        public Rigidbody rigidbody { get { return other.attachedRigidbody; } }
        // As in Unity: the other body's object when it has a Rigidbody, else the collider's object.
        public GameObject gameObject { get { Rigidbody rb = rigidbody; return rb != null ? rb.gameObject : other.gameObject; } }
        public Transform transform { get { return gameObject.transform; } }
    }
}
