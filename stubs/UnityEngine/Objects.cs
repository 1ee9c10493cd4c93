// A plain stand-in for the Unity engine, not Unity's code: objects, components and behaviours with
// only the members the game's scripts, the other stand-ins and the start call. Engine.cs runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool removed;

        public virtual string name { get; set; }

        /// <summary>Done at the end of the frame: until then the object is still found.</summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                Engine.doomed.Add(obj);
            }
        }

        /// <summary>The object, with its children, outlives scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((target as GameObject) ?? ((Component)target).gameObject).kept = true;
        }

        /// <summary>The T components of the objects active in the hierarchy.</summary>
        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject copy = (original as GameObject).Copy(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.localRotation = rotation;
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, kept, blank;

        /// <summary>A new object joins the current scene.</summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Engine.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// The first object with that name that is active in the hierarchy. Scenes are not written
        /// here, so where no scene built one, a blank placeholder is made in the current scene.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? new GameObject(name) { blank = true };
        }

        /// <summary>
        /// Null when the object has no T, as in Unity; a blank placeholder gets the engine or tk2d
        /// part it is asked for, but never one of the game's own scripts.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            T found = components.OfType<T>().FirstOrDefault();
            bool own = typeof(MonoBehaviour).IsAssignableFrom(typeof(T)) && !typeof(T).Name.StartsWith("tk2d");
            return found ?? (blank && !own ? AddComponent<T>() : null);
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>Adds the types in the component's [RequireComponent] first.</summary>
        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(need.type.IsInstanceOfType))
                {
                    AddComponent(need.type);
                }
            }
            return Attach((Component)Activator.CreateInstance(type));
        }

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method on every component that has it, with the value when it takes one
        /// parameter; a method that returns IEnumerator is started as a coroutine.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = Engine.Method(component.GetType(), methodName);
                if (method == null)
                {
                    continue;
                }
                object result = Engine.Call(component, method, method.GetParameters().Length == 1 ? new[] { value } : null);
                if (result is IEnumerator routine)
                {
                    ((MonoBehaviour)component).StartCoroutine(routine);
                }
            }
        }

        internal GameObject Copy(string copyName)
        {
            GameObject copy = new GameObject(copyName) { activeSelf = activeSelf };
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components.Where(c => c != transform))
            {
                copy.Attach(component.Clone());
            }
            foreach (Transform child in transform.children)
            {
                Transform childCopy = child.gameObject.Copy(child.name).transform;
                childCopy.parent = copy.transform;
                childCopy.localPosition = child.localPosition;
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        internal Component Clone()
        {
            Component copy = (Component)MemberwiseClone();
            copy.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Starts the named IEnumerator method: its first part runs at once.</summary>
        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Call(this, Engine.Method(GetType(), methodName), null));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

        public Vector3 localEulerAngles { get; set; }

        public Quaternion localRotation
        {
            get => new Quaternion { eulerAngles = localEulerAngles };
            set => localEulerAngles = value.eulerAngles;
        }

        /// <summary>World position: a child's is its parent's plus its local position.</summary>
        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 world = position;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
