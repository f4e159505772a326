// A stand-in for the Unity engine, not the engine: the host's side, what a scene file and Unity's frame loop do for these scripts.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The fixed frame step of Run, in seconds.</summary>
        public const float Step = 0.02f;
        internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static int frame;

        /// <summary>The scene that SceneManager.LoadScene asked for, or null.</summary>
        public static string SceneAsked { get; internal set; }

        /// <summary>Whether Application.Quit was called.</summary>
        public static bool QuitAsked { get; internal set; }

        /// <summary>Empties the scene and sets time, input, cursor and requests back as at launch.</summary>
        public static void Reset()
        {
            scene.Clear();
            coroutines.Clear();
            started.Clear();
            doomed.Clear();
            pressed.Clear();
            frame = 0;
            Time.time = 0;
            Time.timeScale = 1;
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
            SceneAsked = null;
            QuitAsked = false;
        }

        /// <summary>An object kept out of the scene, for Instantiate: it is not found, started or updated.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Sets a field, private ones included, as a scene file does.</summary>
        public static void Set(object target, string field, object value) => target.GetType().GetField(field, Members).SetValue(target, value);

        /// <summary>Presses the key: Input.GetKeyDown sees it in the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        /// <summary>Runs the frames of that many seconds, at the fixed step.</summary>
        public static void Run(float seconds)
        {
            for (int n = (int)System.Math.Round(seconds / Step); n > 0; n--)
                Frame(Step);
        }

        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            down.UnionWith(pressed);
            pressed.Clear();
            List<MonoBehaviour> behaviours = Active().OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour behaviour in behaviours)
                if (started.Add(behaviour))
                    Call(behaviour, "Start");
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.gameObject.activeSelf)
                    Call(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.ToList())
                if (!coroutine.done && Ready(coroutine))
                    Resume(coroutine);
            foreach (Object obj in doomed)
            {
                if (obj is Component component)
                    component.gameObject.components.Remove(component);
                else
                    scene.Remove((GameObject)obj);
                coroutines.ForEach(c => c.done |= c.owner == obj || c.owner.gameObject == obj);
            }
            doomed.Clear();
            coroutines.RemoveAll(c => c.done);
            down.Clear();
        }

        internal static IEnumerable<Component> Active() => scene.Where(o => o.activeSelf).SelectMany(o => o.components);

        internal static void Enter(GameObject obj)
        {
            obj.inScene = true;
            scene.Add(obj);
            foreach (Component component in obj.components.ToArray())
                Call(component, "Awake");
        }

        internal static void Destroy(Object obj) => doomed.Add(obj);

        /// <summary>
        /// Copies the object with its components and their fields, references to its own parts pointing at the copy's,
        /// places the copy where asked and puts it into the scene.
        /// </summary>
        internal static T Copy<T>(T original, Vector3? position = null, Quaternion? rotation = null) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)", false) { tag = source.tag };
            copy.SetActive(source.activeSelf);
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [source] = copy, [source.transform] = copy.transform };
            foreach (Component component in source.components.Skip(1))
                map[component] = copy.Add(component.GetType());
            foreach (Component component in source.components)
                for (System.Type type = component.GetType(); type != typeof(Object); type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(Members | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(component);
                        field.SetValue(map[component], value != null && map.TryGetValue(value, out object own) ? own : value);
                    }
            copy.transform.position = position ?? copy.transform.position;
            copy.transform.rotation = rotation ?? copy.transform.rotation;
            Enter(copy);
            return (T)map[original];
        }

        internal static Coroutine Start(Coroutine coroutine)
        {
            coroutines.Add(coroutine);
            Resume(coroutine);
            return coroutine;
        }

        static bool Ready(Coroutine coroutine) => coroutine.routine.Current switch
        {
            WaitForSeconds _ => Time.time >= coroutine.until,
            Coroutine other => other.done,
            _ => frame > coroutine.frame,
        };

        static void Resume(Coroutine coroutine)
        {
            try
            {
                coroutine.done = !coroutine.routine.MoveNext();
                coroutine.frame = frame;
                if (coroutine.routine.Current is WaitForSeconds wait)
                    coroutine.until = Time.time + wait.seconds;
            }
            catch (System.Exception e)
            {
                coroutine.done = true;
                Debug.LogError(e);
            }
        }

        internal static void Call(Component component, string message)
        {
            MethodInfo method = component.GetType().GetMethod(message, Members, System.Type.EmptyTypes);
            if (method != null)
                Invoke(component, method, null);
        }

        /// <summary>Calls a script's method; what it throws is logged and the frame goes on, as in Unity.</summary>
        internal static void Invoke(Component component, MethodInfo method, object[] arguments)
        {
            try
            {
                method.Invoke(component, arguments);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }
    }
}
