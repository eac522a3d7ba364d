// A plain stand-in for the Unity engine, written from the scripts' calls: not the engine, and not a physics engine.
// Bodies move by their velocity each fixed step; touches come from the host (Engine.Collide); rays meet colliders taken as spheres.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;

        /// <summary>Unity's default force mode: velocity changes by force / mass x the fixed step.</summary>
        public void AddForce(Vector3 force) => velocity = velocity + force / mass * Time.fixedDeltaTime;

        public void AddRelativeForce(Vector3 force) => AddForce(transform.rotation * force);
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class Collision
    {
        internal Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;
    }

    public class MeshRenderer : Component
    {
        public bool enabled = true;
    }

    public class Light : Behaviour
    {
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Sprite : Object
    {
    }

    public class Camera : Behaviour
    {
        internal const float ScreenWidth = 800, ScreenHeight = 600, FieldOfView = 60;

        public static Camera main => Engine.objects
            .Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>())
            .FirstOrDefault(c => c != null && c.enabled);

        /// <summary>A ray from the camera through a point of an 800 x 600 screen, with a 60 degree field of view.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float scale = System.MathF.Tan(FieldOfView / 2 / Quaternion.Degrees) / (ScreenHeight / 2);
            var direction = new Vector3((position.x - ScreenWidth / 2) * scale, (position.y - ScreenHeight / 2) * scale, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;

        internal Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction / Mathf.Sqrt(Physics.Dot(direction, direction));
        }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public static class Physics
    {
        internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;

        /// <summary>The nearest enabled collider of an active object within maxDistance, each taken as a sphere at
        /// its object's position whose diameter is its largest scale component; a ray that starts inside one misses it.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
            {
                Collider collider = o.GetComponent<Collider>();
                if (collider == null || !collider.enabled) continue;
                Vector3 scale = o.transform.localScale;
                float radius = System.Math.Max(scale.x, System.Math.Max(scale.y, scale.z)) / 2;
                Vector3 offset = ray.origin - o.transform.position;
                float b = Dot(offset, ray.direction), c = Dot(offset, offset) - radius * radius, discriminant = b * b - c;
                if (c < 0 || discriminant < 0) continue;
                float distance = -b - Mathf.Sqrt(discriminant);
                if (distance < 0 || distance > nearest) continue;
                nearest = distance;
                hitInfo.transform = o.transform;
            }
            return hitInfo.transform != null;
        }
    }
}
