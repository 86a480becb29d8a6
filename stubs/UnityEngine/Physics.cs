// Stand-in for the Unity engine: Rigidbody, Collider, Collision and joints. No gravity and no collision
// solving: a body moves by its velocity, slowed by drag, and collisions are what the host delivers.
namespace UnityEngine
{
    public enum ForceMode
    {
        Force,
        Impulse
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public float drag;

        // Mass 1: an impulse adds to the velocity as it is, a force over deltaTime (the frame's, or the fixed step's).
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
        }

        internal void Step(float dt)
        {
            if (velocity.x == 0f && velocity.y == 0f && velocity.z == 0f)
                return;
            transform.position += velocity * dt;
            velocity *= System.Math.Max(0f, 1f - drag * dt);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider { }

    public class FixedJoint : Component { }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    public class Collision
    {
        internal Collision(GameObject other, Collider otherCollider, Vector3 point)
        {
            gameObject = other;
            collider = otherCollider ?? new Collider { gameObject = other };
            contacts = new[] { new ContactPoint { point = point } };
        }

        public GameObject gameObject { get; }
        public Collider collider { get; }
        public ContactPoint[] contacts { get; }
    }

    public struct Ray { }

    public struct RaycastHit { }
}
