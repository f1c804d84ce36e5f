// Stand-in for the Unity engine, not Unity's code: vectors, cameras and a plain box physics,
// just enough for the scripts' rays, bullets and collisions (shared/DESIGN.md).
using System;
using System.Linq;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        public static Quaternion identity => new Quaternion { w = 1 };

        /// <summary>Rotates v: v + 2w(q × v) + 2 q × (q × v).</summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var axis = new Vector3(q.x, q.y, q.z);
            var t = Cross(axis, v) * 2;
            return v + t * q.w + Cross(axis, t);
        }

        static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public struct Ray
    {
        public Vector3 origin, direction;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>The nearest collider the ray crosses; one that holds the ray's start is not hit.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            foreach (var collider in Engine.objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null))
            {
                float distance = collider.Enter(ray);
                if (distance > 0 && distance < nearest)
                {
                    nearest = distance;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public enum ForceMode
    {
        Impulse
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        /// <summary>An impulse on a body of mass 1 changes its velocity by the force, turned as the body is.</summary>
        public void AddRelativeForce(Vector3 force, ForceMode mode) => velocity = velocity + transform.rotation * force;
    }

    /// <summary>An axis-aligned box of the given size around its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal bool Overlaps(Collider other)
        {
            for (int axis = 0; axis < 3; axis++)
                if (Math.Abs(transform.position[axis] - other.transform.position[axis]) >= (size[axis] + other.size[axis]) / 2)
                    return false;
            return true;
        }

        /// <summary>How far along the ray it enters the box; 0 when the ray starts inside, -1 when it misses.</summary>
        internal float Enter(Ray ray)
        {
            float near = 0, far = float.MaxValue;
            for (int axis = 0; axis < 3; axis++)
            {
                float low = transform.position[axis] - size[axis] / 2, high = transform.position[axis] + size[axis] / 2;
                float start = ray.origin[axis], step = ray.direction[axis];
                if (step == 0)
                {
                    if (start < low || start > high) return -1;
                    continue;
                }
                float t1 = (low - start) / step, t2 = (high - start) / step;
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far ? near : -1;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
        public Rect pixelRect = new Rect(0, 0, Screen.width, Screen.height);

        public static Camera main =>
            Engine.objects.Where(o => o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);

        /// <summary>World units per pixel at one unit in front of the camera.</summary>
        float Scale => 2 * MathF.Tan(fieldOfView * MathF.PI / 360) / Screen.height;

        /// <summary>From the camera's position through the pixel, looking along +Z.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray
        {
            origin = transform.position,
            direction = new Vector3((position.x - Screen.width / 2f) * Scale, (position.y - Screen.height / 2f) * Scale, 1)
        };

        /// <summary>The pixel a point shows at; z is its distance in front of the camera.</summary>
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            var d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x / d.z / Scale, Screen.height / 2f + d.y / d.z / Scale, d.z);
        }
    }
}
