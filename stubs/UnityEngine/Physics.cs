// A plain stand-in for the Unity engine: input set by the host, the camera's ray, colliders as
// boxes for Physics.Raycast, contacts and bodies. No physics simulation.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode { Escape }
    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Touch[] touches = new Touch[0];
        static bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetMouseButtonDown(int button) => down[button];
        public static bool GetMouseButtonUp(int button) => up[button];
        public static bool GetMouseButton(int button) => held[button];
        public static bool GetKeyDown(KeyCode key) => keys.Contains(key);

        // The host's part: each holds for the next frame.
        public static void PressMouse(int button) => down[button] = held[button] = true;
        public static void ReleaseMouse(int button) { up[button] = true; held[button] = false; }
        public static void PressKey(KeyCode key) => keys.Add(key);

        internal static void EndFrame(bool reset = false)
        {
            Array.Clear(down); Array.Clear(up); keys.Clear();
            touches = new Touch[0];
            if (reset) { Array.Clear(held); mousePosition = Vector3.zero; }
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main =>
            GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Ray ScreenPointToRay(Vector3 position)
        {
            var r = transform.rotation;
            return new Ray(transform.position + r * Vector3.right * position.x + r * Vector3.up * position.y, r * Vector3.forward);
        }
    }

    public struct Ray
    {
        internal Vector3 origin, direction;
        internal Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.Normalized(); }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Transform transform => collider.transform;
    }

    public struct LayerMask
    {
        int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, Mathf.Infinity, -1);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default;
            float nearest = maxDistance;
            foreach (var c in Engine.scene.Where(g => g.Live && (layerMask & (1 << g.layer)) != 0).SelectMany(g => g.components.OfType<Collider>()))
            {
                if (!c.enabled) continue;
                var half = (c is BoxCollider b ? b.size : new Vector3(1, 1, 1)) * 0.5f;
                float near = 0, far = nearest;
                Vector3 min = c.transform.position - half, max = c.transform.position + half;
                if (!Slab(ray.origin.x, ray.direction.x, min.x, max.x, ref near, ref far)
                    || !Slab(ray.origin.y, ray.direction.y, min.y, max.y, ref near, ref far)
                    || !Slab(ray.origin.z, ray.direction.z, min.z, max.z, ref near, ref far)) continue;
                nearest = near;
                hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * near };
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float origin, float direction, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(direction) < 1e-9f) return origin >= min && origin <= max;
            float t1 = (min - origin) / direction, t2 = (max - origin) / direction;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public Collider collider;
        public ContactPoint[] contacts = new ContactPoint[0];
        public GameObject gameObject => collider.gameObject;
    }

    public struct ContactPoint
    {
        public Vector3 point, normal;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        public Quaternion rotation { get => transform.rotation; set => transform.rotation = value; }
    }

    public class ConstantForce : Behaviour
    {
        public Vector3 force;
    }

    public class HingeJoint : Component
    {
        public float breakForce = Mathf.Infinity, breakTorque = Mathf.Infinity;
    }
}
