// Stand-in for Unity's engine: time, input, chance, quitting and the frame loop that Unity runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly 1/60 s here, while Unity's deltaTime is the measured length of
        /// the previous frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
        public static float time => Engine.frameCount * deltaTime;
    }

    public enum KeyCode
    {
        Escape
    }

    // Fed by the host: keys held for some frames, a key or button pressed for one frame.
    public static class Input
    {
        internal static string[] held = new string[0];
        internal static string pressed;

        public static bool GetKey(string name)
        {
            return held.Contains(name) || pressed == name;
        }

        public static bool GetKeyDown(string name)
        {
            return pressed == name;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key.ToString().ToLowerInvariant();
        }

        public static bool GetButtonDown(string buttonName)
        {
            return pressed == buttonName;
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Application
    {
        public static bool hasQuit { get; private set; }

        /// <summary>
        /// Here Quit only sets hasQuit, which Run and the host loop check; Unity's Quit closes the
        /// player and offers no such flag.
        /// </summary>
        public static void Quit()
        {
            hasQuit = true;
        }

        internal static void Reset()
        {
            hasQuit = false;
        }
    }

    // The host's side of the stand-in: the scene's objects and the frame loop.
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static int frameCount;
        internal static bool constructing;
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        public static void Clear()
        {
            objects.Clear();
            touching.Clear();
            frameCount = 0;
            Application.Reset();
        }

        // Plays frames with the keys held, the first of them with a key or button pressed.
        public static void Run(int frames, string[] held, string pressed)
        {
            Input.held = held;
            Input.pressed = pressed;
            for (int i = 0; i < frames && !Application.hasQuit; i++)
            {
                Frame();
                Input.pressed = null;
            }
            Input.held = new string[0];
        }

        static void Frame()
        {
            foreach (MonoBehaviour script in Scripts(objects.Where(o => o.activeInHierarchy)).Where(s => !s.awake))
            {
                script.awake = true;
                Send(script, "Awake");
            }
            foreach (MonoBehaviour script in Scripts(objects.Where(o => o.activeInHierarchy)).Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            Triggers();
            foreach (MonoBehaviour script in Scripts(objects.Where(o => o.activeInHierarchy)).Where(s => s.enabled && s.started))
            {
                Send(script, "Update");
            }
            objects.RemoveAll(o => o.destroyed);
            frameCount++;
        }

        static List<MonoBehaviour> Scripts(IEnumerable<GameObject> from)
        {
            return from.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        // Enter on the first frame two colliders overlap, Stay on every frame they do, Exit on the
        // first frame they no longer do, to every script on both objects.
        static void Triggers()
        {
            // Any two colliders whose circles overlap get trigger messages here, unlike Unity,
            // which also needs a Rigidbody2D and a collider marked as trigger.
            List<Collider2D> colliders = objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Collider2D>()).Where(c => c != null).ToList();
            HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    float dx = a.transform.position.x - b.transform.position.x;
                    float dy = a.transform.position.y - b.transform.position.y;
                    if (dx * dx + dy * dy > (a.radius + b.radius) * (a.radius + b.radius))
                    {
                        continue;
                    }
                    now.Add((a, b));
                    if (!touching.Contains((a, b)))
                    {
                        SendBoth("OnTriggerEnter2D", a, b);
                    }
                    SendBoth("OnTriggerStay2D", a, b);
                }
            }
            foreach ((Collider2D a, Collider2D b) in touching.Where(pair => !now.Contains(pair)))
            {
                SendBoth("OnTriggerExit2D", a, b);
            }
            touching = now;
        }

        static void SendBoth(string message, Collider2D a, Collider2D b)
        {
            foreach (MonoBehaviour script in Scripts(new[] { a.gameObject }))
            {
                Send(script, message, b);
            }
            foreach (MonoBehaviour script in Scripts(new[] { b.gameObject }))
            {
                Send(script, message, a);
            }
        }

        // Found by name on the most derived class that declares it, private included; an
        // exception is logged and the loop goes on, as in Unity.
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            Type type = script.GetType();
            if (!messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; method == null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    method = t.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                }
                messages[(type, message)] = method;
            }
            try
            {
                method?.Invoke(script, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
