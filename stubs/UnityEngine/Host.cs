// Stand-in for the Unity engine's player loop: the host's side of the engine. It keeps the scene list,
// runs frames (Start, Update, due Invoke calls, coroutines, LateUpdate, OnGUI), sends collisions and
// triggers, presses keys and records what the game logs, draws and asks to load.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float wait;
        }

        class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public float wait;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<string> held = new HashSet<string>();

        public static readonly List<string> Logs = new List<string>();
        public static readonly List<string> Drawn = new List<string>();
        /// <summary>The scene index or name that Application.LoadLevel asked for last.</summary>
        public static object RequestedScene;

        /// <summary>Empties the scene for the given build index; PlayerPrefs are kept, as across scene loads.</summary>
        public static void Reset(int scene = 0)
        {
            objects.ToList().ForEach(Object.Destroy);
            routines.Clear();
            invokes.Clear();
            pressed.Clear();
            held.Clear();
            Logs.Clear();
            Drawn.Clear();
            RequestedScene = null;
            Time.timeScale = 1;
            Application.loadedLevel = scene;
        }

        /// <summary>Runs one frame of the given real seconds.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            List<Routine> waiting = routines.ToList();
            List<Pending> due = invokes.ToList();
            foreach (MonoBehaviour b in Live())
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            Send("Update");
            foreach (Pending p in due)
                if ((p.wait -= Time.deltaTime) <= 0)
                {
                    invokes.Remove(p);
                    if (p.owner) Call(p.owner, p.method);
                }
            foreach (Routine r in waiting)
                if (routines.Contains(r) && (r.wait -= Time.deltaTime) <= 0)
                    Step(r);
            Send("LateUpdate");
            Drawn.Clear();
            Send("OnGUI");
            pressed.Clear();
        }

        /// <summary>Runs frames of step real seconds until the given real seconds have passed.</summary>
        public static void Run(float seconds, float step = 0.02f)
        {
            for (float t = 0; t < seconds - step / 2; t += step)
                Frame(step);
        }

        public static void Press(KeyCode key) => pressed.Add(key);

        public static void Hold(string key, bool down)
        {
            if (down) held.Add(key); else held.Remove(key);
        }

        /// <summary>Sends OnCollisionEnter to the target's behaviours, as when other hits it at the given relative speed.</summary>
        public static void Collide(GameObject target, GameObject other, Vector3 impact = default) =>
            Send(target, "OnCollisionEnter", new Collision { gameObject = other, relativeVelocity = impact });

        /// <summary>Sends OnTriggerEnter to the target's behaviours, as when other enters it.</summary>
        public static void Trigger(GameObject target, GameObject other) =>
            Send(target, "OnTriggerEnter", other.GetComponent<Collider>() ?? other.AddComponent<Collider>());

        static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
                if (Runs(b))
                    Call(b, message, argument);
        }

        static IEnumerable<MonoBehaviour> Live() =>
            objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Runs(MonoBehaviour b) => b && b.enabled && b.gameObject.activeSelf;

        static void Send(string message)
        {
            foreach (MonoBehaviour b in Live())
                if (b.started && Runs(b))
                    Call(b, message);
        }

        internal static void Wake(MonoBehaviour b)
        {
            if (b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
        }

        /// <summary>Calls a message by name; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Call(MonoBehaviour b, string message, params object[] arguments)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, arguments.Select(a => a.GetType()).ToArray(), null);
            if (method == null) return;
            try
            {
                if (method.Invoke(b, arguments) is IEnumerator routine) StartRoutine(b, routine);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Step(r);
            return new Coroutine();
        }

        /// <summary>Runs a coroutine to its next yield; WaitForSeconds counts scaled time, anything else one frame.</summary>
        static void Step(Routine r)
        {
            if (r.body.MoveNext())
                r.wait = r.body.Current is WaitForSeconds w ? w.seconds : 0;
            else
                routines.Remove(r);
        }

        internal static void Later(MonoBehaviour owner, string method, float time) =>
            invokes.Add(new Pending { owner = owner, method = method, wait = time });

        internal static void Stop(Func<MonoBehaviour, bool> owner) => routines.RemoveAll(r => owner(r.owner));
    }
}
