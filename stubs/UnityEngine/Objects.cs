// Stand-in for the Unity engine: objects, components, and the messages that scripts receive by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal int dieAt = int.MaxValue;

        // The copy's references to the original or its components point at the copy.
        public static GameObject Instantiate(GameObject original)
        {
            // MemberwiseClone copies every field, private and non-serialized ones included, unlike
            // Unity, whose Instantiate copies only serialized fields and leaves the rest at their
            // defaults.
            var copy = (GameObject)original.MemberwiseClone();
            copy.name += "(Clone)";
            copy.components = new List<Component>();
            var map = new Dictionary<Object, Object> { [original] = copy };
            foreach (var c in original.components)
            {
                var k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                map[c] = k;
                copy.components.Add(k);
            }
            foreach (var k in copy.components)
                foreach (var f in k.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    if (f.GetValue(k) is Object o && map.TryGetValue(o, out var n))
                        f.SetValue(k, n);
            copy.transform = (Transform)map[original.transform];
            Engine.objects.Add(copy);
            return copy;
        }

        public static void Destroy(Object obj, float t = 0f)
        {
            // Engine.Frame removes only whole objects from Engine.objects, so a component passed
            // here stays in place, unlike Unity, which removes just that component.
            obj.dieAt = Engine.frame + Engine.Frames(t);
        }
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform;
        internal List<Component> components = new List<Component>();

        // A prefab stays out of the running scene; Instantiate puts copies of it there.
        public GameObject(string name, string tag = "Untagged", bool prefab = false)
        {
            this.name = name;
            this.tag = tag;
            transform = AddComponent<Transform>();
            if (!prefab)
                Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// A tag that is not defined gives an empty array here, unlike Unity, which throws a
        /// UnityException.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();

        internal void Send(string message, object argument = null)
        {
            foreach (var b in components.OfType<MonoBehaviour>())
                b.Send(message, argument);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool shown = true;

        public bool enabled
        {
            get => shown;
            set
            {
                if (value != shown)
                    Show(value ? "shown" : "hidden");
                shown = value;
            }
        }

        // One line of the screen: what the player sees of this object.
        internal void Show(string what) => Console.WriteLine("[" + gameObject.name + "] " + what);
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        List<(string method, int first, int rate)> repeats;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            repeats ??= new List<(string, int, int)>();
            repeats.Add((methodName, Engine.frame + Engine.Frames(time), Engine.Frames(repeatRate)));
        }

        internal void RunInvokes()
        {
            if (repeats == null)
                return;
            foreach (var (method, first, rate) in repeats)
                if (Engine.frame >= first && (Engine.frame - first) % rate == 0)
                    Send(method);
        }

        internal void Send(string message, object argument = null)
        {
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(this, argument == null ? null : new[] { argument });
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Transform parent;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1f;
        public float gravityScale = 1f;

        public void AddForce(Vector2 force) => velocity += force * (Engine.deltaTime / mass);
        public void AddTorque(float torque) => angularVelocity += torque * Engine.deltaTime / mass;
    }

    // An axis-aligned box around its object.
    public class Collider2D : Component
    {
        public Vector2 offset;
        public Vector2 size = new Vector2(1, 1);
        public bool isTrigger;

        internal bool Touches(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            return Math.Abs(a.x + offset.x - b.x - other.offset.x) * 2 < size.x + other.size.x
                && Math.Abs(a.y + offset.y - b.y - other.offset.y) * 2 < size.y + other.size.y;
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
    }

    // Animations are not drawn.
    public class Animator : Component
    {
        /// <summary>
        /// The empty body keeps no parameter, unlike Unity's Animator, which stores the value for
        /// its state machine.
        /// </summary>
        public void SetBool(string name, bool value)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public AudioClip clip;

        public void Play() => Console.WriteLine("music: " + clip.name);
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
    }

    public class SpriteRenderer : Behaviour
    {
    }

    // An orthographic camera.
    public class Camera : Behaviour
    {
        public float orthographicSize = 5f;

        public static Camera main => Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            float scale = Screen.height / (2 * orthographicSize);
            return new Vector2((position.x - transform.position.x) * scale + Screen.width / 2f, (position.y - transform.position.y) * scale + Screen.height / 2f);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string shownText = "";

        public string text
        {
            get => shownText;
            set
            {
                if (value != shownText)
                    Show(value);
                shownText = value;
            }
        }
    }
}
