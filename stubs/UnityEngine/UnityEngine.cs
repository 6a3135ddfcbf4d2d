// A plain stand-in for the Unity engine, not the engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using static System.MathF;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
        public static Vector3 forward => new(0, 0, 1);
        public static Vector3 back => new(0, 0, -1);
        public static Vector3 up => new(0, 1, 0);
        public static Vector3 left => new(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float k) => new(a.x * k, a.y * k, a.z * k);
        public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
    }

    // In degrees, pitch then yaw: exact for the turns the scripts make.
    public struct Quaternion
    {
        public float pitch, yaw;
        public static Quaternion identity;
    }

    public class Transform
    {
        const float Degree = PI / 180;
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 forward => new(Cos(rotation.pitch * Degree) * Sin(rotation.yaw * Degree), -Sin(rotation.pitch * Degree), Cos(rotation.pitch * Degree) * Cos(rotation.yaw * Degree));

        // The scripts move only along z, the heading.
        public void Translate(Vector3 v) => position = position + forward * v.z;

        public void Rotate(Vector3 euler) => (rotation.pitch, rotation.yaw) = (rotation.pitch + euler.x, rotation.yaw + euler.y);

        public void LookAt(Transform target)
        {
            var to = target.position + position * -1;
            rotation.yaw = Atan2(to.x, to.z) / Degree;
            rotation.pitch = -Asin(to.y / Vector3.Distance(target.position, position)) / Degree;
        }
    }

    public class GameObject
    {
        public static List<GameObject> all = new();
        public string name, tag;
        public bool destroyed;
        public Transform transform = new();
        public List<MonoBehaviour> components = new();

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));

        public MonoBehaviour AddComponent(Type type)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public void SendMessage(string method, object value = null)
        {
            foreach (var component in components)
            {
                var m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(component, value == null ? null : new[] { value });
            }
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // Unity clones the original's component values; this copy only adds fresh components
            // of the same types.
            var copy = new GameObject(original.name) { tag = original.tag, transform = new() { position = position, rotation = rotation } };
            original.components.ForEach(component => copy.AddComponent(component.GetType()));
            return copy;
        }

        /// <summary>
        /// Unity destroys the object after t seconds; this stub only sets destroyed, ignores t and
        /// keeps the object in the list, so it still gets Update.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0) => obj.destroyed = true;
    }

    public class Rigidbody : MonoBehaviour
    {
        public Vector3 velocity;
        /// <summary>
        /// Unity's default AddForce divides by mass and applies on the physics step; here velocity
        /// changes at once, as if mass were 1, and no gravity is ever applied.
        /// </summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
    }

    public class Collider : MonoBehaviour { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public struct AnimatorStateInfo { }

    public class Animator : MonoBehaviour
    {
        public List<int> triggers = new();
        public static int StringToHash(string name) => name.GetHashCode();
        public void SetTrigger(int id) => triggers.Add(id);
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) => default;
    }

    public enum KeyCode { W, A, S, D, Space, Escape }

    public static class Input
    {
        public static HashSet<KeyCode> held = new(), before = new();
        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => GetKey(key) && !before.Contains(key);
        /// <summary>
        /// The axis name is ignored: only W and S count, with no smoothing, unlike Unity's
        /// configured axes.
        /// </summary>
        public static float GetAxis(string axis) => (GetKey(KeyCode.W) ? 1 : 0) - (GetKey(KeyCode.S) ? 1 : 0);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static System.Random random = new();
        public static float Range(float min, float max) => min + random.NextSingle() * (max - min);
    }
}

namespace UnityEngine.UI
{
    public class Slider
    {
        public float minValue, maxValue, value;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public static class SceneManager
    {
        public static int loaded;
        public static void LoadScene(int index, LoadSceneMode mode) => loaded = index;
    }
}
