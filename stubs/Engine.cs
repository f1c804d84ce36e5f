// Stand-in for the Unity engine, not Unity's code: the scene, its objects and the loop that
// calls the scripts' messages each frame (shared/DESIGN.md, "The engine stand-in").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The engine's own part. The host sets build, loads a scene and runs frames; scripts reach
    /// it through Application, Time, Input and the components.
    /// </summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static Action<string> build;
        public static string level, pendingLevel;
        public static bool quit;
        public static readonly List<string> sounds = new List<string>();
        internal static bool loading;
        internal static double now;
        static int frame;
        internal static readonly List<Timer> timers = new List<Timer>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<(GameObject obj, double at)> doomed = new List<(GameObject, double)>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        internal class Timer { public MonoBehaviour owner; public string method; public double due; public float repeat; }
        class Routine { public MonoBehaviour owner; public IEnumerator body; public double resume; public int step; }

        /// <summary>A fresh run: time from 0 at full speed, no input, nothing saved.</summary>
        public static void Reset()
        {
            now = 0;
            Time.timeScale = 1;
            quit = false;
            sounds.Clear();
            PlayerPrefs.DeleteAll();
            Input.touches = new Touch[0];
            Input.held.Clear();
            GUI.click = null;
        }

        /// <summary>Empties the scene, has the host build the named one, then wakes its scripts.</summary>
        public static void Load(string name)
        {
            pendingLevel = null;
            objects.Clear();
            timers.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            level = name;
            loading = true;
            build(name);
            loading = false;
            foreach (var behaviour in Behaviours())
                Awaken(behaviour);
        }

        /// <summary>One frame of the given length, in Unity's order of messages.</summary>
        public static void Frame(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (var behaviour in Behaviours().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in Behaviours().Where(b => b.enabled))
                Send(behaviour, "Update");
            foreach (var timer in timers.Where(t => t.due <= now).OrderBy(t => t.due).ToList())
            {
                if (timer.repeat > 0) timer.due += timer.repeat;
                else timers.Remove(timer);
                Send(timer.owner, timer.method);
            }
            foreach (var routine in routines.Where(r => r.resume <= now && r.step < frame).ToList())
                Step(routine);
            foreach (var death in doomed.Where(d => d.at <= now).ToList())
            {
                doomed.Remove(death);
                Remove(death.obj);
            }
            Move();
            GUI.drawn.Clear();
            foreach (var behaviour in Behaviours().Where(b => b.enabled))
                Send(behaviour, "OnGUI");
            if (pendingLevel != null) Load(pendingLevel);
        }

        internal static void Awaken(MonoBehaviour behaviour)
        {
            Send(behaviour, "Awake");
            Send(behaviour, "Main");
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
        }

        static void Step(Routine routine)
        {
            routine.step = frame;
            if (!routine.body.MoveNext()) routines.Remove(routine);
            else routine.resume = now + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Removal sends no OnDestroy, which Unity would call.
        /// </summary>
        static void Remove(GameObject gameObject)
        {
            objects.Remove(gameObject);
            timers.RemoveAll(t => t.owner.gameObject == gameObject);
            routines.RemoveAll(r => r.owner.gameObject == gameObject);
            foreach (var child in gameObject.transform.children.ToList())
                Remove(child.gameObject);
        }

        /// <summary>Rigidbodies move by their velocity; colliders whose boxes began to overlap are told.</summary>
        static void Move()
        {
            foreach (var body in objects.Select(o => o.rigidbody).Where(b => b != null))
                body.transform.position = body.transform.position + body.velocity * Time.deltaTime;
            var colliders = objects.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            var overlapping = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j]) && overlapping.Add((colliders[i], colliders[j])) && !touching.Contains((colliders[i], colliders[j])))
                    {
                        // Any two overlapping colliders get OnCollisionEnter here, after Update,
                        // even when neither has a Rigidbody. Unity sends it only when one of them
                        // has a non-kinematic Rigidbody.
                        Collide(colliders[i].gameObject, colliders[j].gameObject);
                        Collide(colliders[j].gameObject, colliders[i].gameObject);
                    }
            touching = overlapping;
        }

        static void Collide(GameObject gameObject, GameObject other)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToList())
                Send(behaviour, "OnCollisionEnter", new Collision { gameObject = other });
        }

        /// <summary>Calls a message by name, public or not, as Unity does; a script without it is skipped.</summary>
        internal static void Send(object target, string message, object argument = null)
        {
            var key = (target.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A value returned by the message is dropped, so an IEnumerator Start never runs its
            // body here; Unity runs such a Start as a coroutine.
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { argument }, null);
        }
    }

    public class Object
    {
        public string name;

        public static Object Instantiate(Object original)
        {
            var source = (GameObject)original;
            return Instantiate(source, source.transform.position, source.transform.rotation);
        }

        /// <summary>A clone of the prefab joins the scene, its components copied, then woken.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be cloned here, and each component is a shallow
            // MemberwiseClone, so lists and other reference fields stay shared with the prefab.
            // Unity gives the clone its own copies of serialized fields.
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var component in source.components.Skip(1))
                copy.Add((Component)component.MemberwiseClone());
            foreach (var component in copy.components.ToList())
                copy.Wake(component);
            return copy;
        }

        /// <summary>
        /// Only a GameObject can be destroyed here; a component throws InvalidCastException,
        /// whereas Unity removes just that component.
        /// </summary>
        public static void Destroy(Object obj, float t = 0) => Engine.doomed.Add(((GameObject)obj, Engine.now + t));

        public static void DestroyObject(Object obj) => Destroy(obj);
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<Component> components = new List<Component>();

        public GameObject(string name) : this(name, false) { }

        /// <summary>A prefab is kept out of the scene until it is instantiated.</summary>
        public GameObject(string name, bool prefab)
        {
            this.name = name;
            Add(new Transform());
            if (!prefab) Engine.objects.Add(this);
        }

        public Transform transform => (Transform)components[0];
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Animation animation => GetComponent<Animation>();
        public Renderer renderer => GetComponent<Renderer>();

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = (T)Add(new T());
            Wake(component);
            return component;
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>A script that joins a running scene is woken at once; a loading scene wakes them all at its end.</summary>
        internal void Wake(Component component)
        {
            if (component is MonoBehaviour behaviour && !Engine.loading && Engine.objects.Contains(this))
                Engine.Awaken(behaviour);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Camera camera => GetComponent<Camera>();

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.timers.Add(new Engine.Timer { owner = this, method = methodName, due = Engine.now + time, repeat = repeatRate });

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);

        public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
    }

    public class Transform : Component
    {
        /// <summary>
        /// Parenting only links the children lists; a child's position is its own and does not
        /// follow its parent, unlike Unity, where children move with the parent.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void DetachChildren()
        {
            foreach (var child in children.ToList())
                child.parent = null;
        }
    }
}
