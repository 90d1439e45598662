// Stand-in for the Unity engine: the frame loop that the host drives, with a fixed time step and a plain 2D physics step.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public const float deltaTime = 0.02f;
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        internal static int frame;
        internal static string key;
        internal static string next;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        internal static int Frames(float seconds) => (int)Math.Round(seconds / deltaTime);

        static List<T> All<T>() => objects.SelectMany(o => o.components.OfType<T>()).ToList();

        // Plays one frame with the named key held (null for none).
        public static void Frame(string held = null)
        {
            key = held;
            frame++;
            if (next != null)
            {
                Console.WriteLine("scene: " + next);
                objects.Clear();
                touching.Clear();
                var build = scenes[next];
                next = null;
                build();
            }
            for (int i = 0; i < objects.Count; i++)
                foreach (var b in objects[i].components.OfType<MonoBehaviour>().Where(b => !b.started).ToList())
                {
                    b.started = true;
                    b.Send("Start");
                }
            Physics();
            var behaviours = All<MonoBehaviour>();
            foreach (var b in behaviours)
                b.Send("Update");
            foreach (var b in behaviours)
                b.RunInvokes();
            objects.RemoveAll(o => o.dieAt <= frame);
        }

        static void Physics()
        {
            foreach (var rb in All<Rigidbody2D>())
            {
                rb.velocity += new Vector2(0, -9.81f * rb.gravityScale * deltaTime);
                rb.transform.position = rb.velocity * deltaTime + rb.transform.position;
            }
            // Each pair is seen from both sides, so both objects get the message with the other collider.
            var colliders = All<Collider2D>();
            var now = new HashSet<(Collider2D, Collider2D)>();
            foreach (var a in colliders)
                foreach (var b in colliders)
                    if (a.gameObject != b.gameObject && a.Touches(b))
                    {
                        now.Add((a, b));
                        bool solid = !a.isTrigger && !b.isTrigger;
                        if (!touching.Contains((a, b)))
                            a.gameObject.Send(solid ? "OnCollisionEnter2D" : "OnTriggerEnter2D", solid ? new Collision2D { collider = b } : b);
                        if (!solid)
                            a.gameObject.Send("OnTriggerStay2D", b);
                    }
            foreach (var (a, b) in touching)
                if (!now.Contains((a, b)) && (a.isTrigger || b.isTrigger) && colliders.Contains(a) && colliders.Contains(b))
                    a.gameObject.Send("OnTriggerExit2D", b);
            touching = now;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host registers each scene's builder in Engine.scenes; the new scene runs from the next frame.
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}
