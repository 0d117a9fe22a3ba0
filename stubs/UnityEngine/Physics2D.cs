// Stand-in for the Unity engine: 2D bodies and circle colliders. Bodies move by their velocity;
// colliders that start to overlap are told so. There is no collision response beyond that.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1f;
    }

    /// <summary>A circle in x and y (z is ignored) around its object's position.</summary>
    public class Collider2D : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public struct ContactPoint2D
    {
        public Vector2 point;
    }

    public class Collision2D
    {
        public Collision2D(GameObject other, Vector2 point)
        {
            gameObject = other;
            contacts = new[] { new ContactPoint2D { point = point } };
        }

        public GameObject gameObject { get; }

        public ContactPoint2D[] contacts { get; }
    }
}
