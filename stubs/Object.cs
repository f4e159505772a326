// A stand-in for the Unity engine, not the engine: the objects of one scene, with what these scripts use of them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// This stub has no overloaded ==, so a destroyed object never compares equal to null, unlike
    /// Unity, where it does.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static T Instantiate<T>(T original) where T : Object => Engine.Copy(original);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => Engine.Copy(original, position, rotation);

        public static void Destroy(Object obj) => Engine.Destroy(obj);

        public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

        public static T FindAnyObjectByType<T>() where T : Object => FindObjectOfType<T>();

        public static T[] FindObjectsOfType<T>() where T : Object => Engine.Active().OfType<T>().ToArray();
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene;
        public string tag = "Untagged";

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            AddComponent<Transform>();
            if (inScene)
                Engine.Enter(this);
        }

        public bool activeSelf { get; private set; } = true;

        public Transform transform => (Transform)components[0];

        /// <summary>
        /// In this stub, SetActive only flips the flag: there are no OnEnable or OnDisable calls,
        /// unlike Unity.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component => (T)Add(typeof(T));

        internal Component Add(System.Type type)
        {
            Component component = (Component)System.Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (inScene)
                Engine.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method on every component that has it, private ones included.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // When no component has the method, this stub does nothing, unlike Unity's default,
            // which logs a no-receiver error.
            foreach (Component component in components.ToArray())
                foreach (MethodInfo method in component.GetType().GetMethods(Engine.Members).Where(m => m.Name == methodName))
                    Engine.Invoke(component, method, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Coroutines started here keep running after their object is deactivated, unlike Unity,
        /// which stops them.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(new Coroutine { owner = this, routine = routine });
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal int frame;
        internal float until;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
