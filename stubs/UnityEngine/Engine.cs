// A plain stand-in for the Unity engine's host part, not Unity's code: the scenes the host
// registers, the frame loop and the mouse. Time is simulated: a frame is 1/60 s and nothing
// sleeps, so a run is the same every time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static string pending;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static int frame;
        static GameObject pressed;
        static bool pressing, releasing, held;

        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator body;
            internal int due;
        }

        /// <summary>The host's builder of a scene: it makes what Unity's inspector would have wired.</summary>
        public static void Register(string scene, Action build)
        {
            scenes[scene] = build;
        }

        /// <summary>Launches the game at the scene, in a new world.</summary>
        public static void Start(string scene)
        {
            objects.Clear();
            doomed.Clear();
            routines.Clear();
            PlayerPrefs.values.Clear();
            pending = null;
            pressed = null;
            pressing = releasing = held = Input.down = false;
            Cursor.visible = true;
            frame = 0;
            Load(scene);
        }

        /// <summary>
        /// One frame: Awake then Start of the components not yet started whose object is active,
        /// mouse events, Update, coroutines whose wait is over, tweens (LateUpdate), then the
        /// destroyed objects go and a pending scene load takes effect.
        /// </summary>
        public static void Frame()
        {
            frame++;
            List<MonoBehaviour> fresh = Behaviours(b => !b.started);
            fresh.ForEach(b => Invoke(b, "Awake"));
            foreach (MonoBehaviour b in fresh)
            {
                b.started = true;
                if (Invoke(b, "Start") is IEnumerator routine)
                {
                    b.StartCoroutine(routine);
                }
            }
            Mouse();
            Behaviours(b => b.started && b.enabled).ForEach(b => Invoke(b, "Update"));
            foreach (Routine r in routines.ToArray())
            {
                if (r.due <= frame && !r.owner.removed && !r.owner.gameObject.removed && !Step(r))
                {
                    routines.Remove(r);
                }
            }
            Behaviours(b => b.started && b.enabled).ForEach(b => Invoke(b, "LateUpdate"));
            foreach (Object o in doomed)
            {
                if (o is Component c)
                {
                    c.removed = true;
                    c.gameObject.components.Remove(c);
                }
                else if (o is GameObject go)
                {
                    go.transform.parent?.children.Remove(go.transform);
                    Remove(go);
                }
            }
            doomed.Clear();
            Sweep();
            Input.down = false;
            if (pending != null)
            {
                string scene = pending;
                pending = null;
                Load(scene);
            }
        }

        /// <summary>
        /// The mouse goes down at the point in the next frame, on the object if one is given. The
        /// object takes the press only while it is active, its BoxCollider is enabled and it is on
        /// screen; false when it can't.
        /// </summary>
        public static bool Press(GameObject target, Vector3 at)
        {
            Vector3 p = target?.transform.position ?? at;
            if (target != null && !(target.activeInHierarchy && target.GetComponents<BoxCollider>().Any(c => c.enabled) && Math.Abs(p.x) <= 5.7f && Math.Abs(p.y) <= 3.2f))
            {
                return false;
            }
            pressed = target;
            Input.mousePosition = at;
            pressing = true;
            return true;
        }

        public static void MoveMouse(Vector3 to)
        {
            Input.mousePosition = to;
        }

        public static void Release()
        {
            releasing = true;
        }

        /// <summary>For the host: the first object of that name active in the hierarchy, else the first of that name; no placeholder.</summary>
        public static GameObject Lookup(string name)
        {
            return objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? objects.FirstOrDefault(o => o.name == name);
        }

        internal static void Run(MonoBehaviour owner, IEnumerator body)
        {
            Routine r = new Routine { owner = owner, body = body };
            if (Step(r))
            {
                routines.Add(r);
            }
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (!methods.TryGetValue((type, name), out MethodInfo method))
            {
                methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            return method;
        }

        internal static object Call(object target, MethodInfo method, object[] args)
        {
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        static object Invoke(MonoBehaviour b, string name)
        {
            MethodInfo method = Method(b.GetType(), name);
            return method == null ? null : Call(b, method, null);
        }

        /// <summary>Runs the coroutine to its next yield: WaitForSeconds resumes on the first frame at least that late, anything else on the next frame.</summary>
        static bool Step(Routine r)
        {
            if (!r.body.MoveNext())
            {
                return false;
            }
            float wait = r.body.Current is WaitForSeconds w ? w.seconds : 0f;
            r.due = frame + Math.Max(1, (int)Math.Ceiling(wait * 60f - 0.001f));
            return true;
        }

        static void Mouse()
        {
            if (pressing)
            {
                pressing = false;
                held = Input.down = true;
                Send("OnMouseDown");
            }
            else if (releasing)
            {
                releasing = held = false;
                Send("OnMouseUp");
                pressed = null;
            }
            else if (held)
            {
                Send("OnMouseDrag");
            }
        }

        static void Send(string message)
        {
            if (pressed != null && !pressed.removed)
            {
                pressed.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList().ForEach(b => Invoke(b, message));
            }
        }

        static List<MonoBehaviour> Behaviours(Func<MonoBehaviour, bool> which)
        {
            return Object.FindObjectsOfType<MonoBehaviour>().Where(which).ToList();
        }

        /// <summary>Every object not kept by DontDestroyOnLoad goes, with its coroutines and tweens; then the host builds the scene.</summary>
        static void Load(string scene)
        {
            objects.Where(o => !Kept(o)).ToList().ForEach(o => o.removed = true);
            Sweep();
            scenes[scene]();
            Console.WriteLine("scene " + scene);
        }

        static bool Kept(GameObject go)
        {
            return go.kept || (go.transform.parent != null && Kept(go.transform.parent.gameObject));
        }

        static void Remove(GameObject go)
        {
            go.removed = true;
            go.transform.children.ForEach(child => Remove(child.gameObject));
        }

        static void Sweep()
        {
            objects.RemoveAll(o => o.removed);
            routines.RemoveAll(r => r.owner.removed || r.owner.gameObject.removed);
        }
    }
}
