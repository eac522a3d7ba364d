// A plain stand-in for the Unity engine, written from the scripts' calls: not the engine.
// The player loop (frames, fixed steps, messages, coroutines, delayed destroys) and the host's controls,
// with Time, Input, Debug and Application.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    /// <summary>The host's part: what the Unity player and its event system do around the scripts.</summary>
    public static class Engine
    {
        internal const double FrameTime = 0.02, Tolerance = 1e-6; // game time is compared with a tolerance: float seconds are not exact
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static double time, fixedTime;
        internal static bool inFixedStep;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static bool mouseDown;
        static int frame;
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
        static readonly List<(GameObject a, GameObject b, bool trigger)> contacts = new List<(GameObject, GameObject, bool)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>The loaded scene's objects, inactive ones included, in the order they were made.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Runs n frames of 0.02 s.</summary>
        public static void Frames(int n)
        {
            for (int i = 0; i < n; i++)
            {
                frame++;
                time += FrameTime * Time.timeScale;
                while (fixedTime + Time.fixedDeltaTime <= time + Tolerance)
                {
                    fixedTime += Time.fixedDeltaTime;
                    inFixedStep = true;
                    try
                    {
                        Broadcast("FixedUpdate");
                        foreach (var contact in contacts.ToArray())
                            Touch(contact.a, contact.b, contact.trigger, "Stay");
                        // Bodies only move by their velocity here, with none of Unity's gravity,
                        // drag or collision detection. Contacts come only from Collide and
                        // Separate.
                        foreach (GameObject o in objects.Where(o => o.activeInHierarchy).ToArray())
                            foreach (Rigidbody body in o.components.OfType<Rigidbody>())
                                o.transform.position = o.transform.position + body.velocity * Time.fixedDeltaTime;
                    }
                    finally { inFixedStep = false; }
                }
                Broadcast("Update");
                foreach (Coroutine routine in routines.ToArray())
                {
                    // Apart from finishing, a coroutine stops here only when its owner is
                    // destroyed. Unity also stops it when the owner's object is deactivated.
                    if (routine.owner == null) routines.Remove(routine);
                    else if (frame > routine.frame && time >= routine.resumeAt - Tolerance) Step(routine);
                }
                foreach (var due in destroys.Where(d => d.due <= time + Tolerance).ToArray())
                {
                    destroys.Remove(due);
                    Destroy(due.target);
                }
                keys.Clear();
                buttons.Clear();
                mouseDown = false;
            }
        }

        public static void PressKey(KeyCode key) => keys.Add(key);

        public static void PressButton(string buttonName) => buttons.Add(buttonName);

        public static void PressMouse(Vector3 screenPoint)
        {
            Input.mousePosition = screenPoint;
            mouseDown = true;
        }

        public static void Click(GameObject target) => Pointer<IPointerClickHandler>(target, h => h.OnPointerClick(new PointerEventData()));

        public static void PointerDown(GameObject target) => Pointer<IPointerDownHandler>(target, h => h.OnPointerDown(new PointerEventData()));

        public static void PointerUp(GameObject target) => Pointer<IPointerUpHandler>(target, h => h.OnPointerUp(new PointerEventData()));

        /// <summary>
        /// Only the target's own handlers get the event. Unity's event system passes it up to the
        /// nearest parent that handles it.
        /// </summary>
        static void Pointer<T>(GameObject target, Action<T> handle)
        {
            if (!target.activeInHierarchy) return;
            foreach (Component component in target.components.ToArray())
                if (component is T handler && !(component is Behaviour b && !b.enabled) && component != null)
                    handle(handler);
        }

        /// <summary>The two objects touch: Enter now, Stay every fixed step until Separate.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            // Any two objects get collision or trigger messages here. Unity sends them only when
            // one side has a Rigidbody.
            bool trigger = a.GetComponent<Collider>()?.isTrigger == true || b.GetComponent<Collider>()?.isTrigger == true;
            contacts.Add((a, b, trigger));
            Touch(a, b, trigger, "Enter");
        }

        public static void Separate(GameObject a, GameObject b)
        {
            int index = contacts.FindIndex(c => c.a == a && c.b == b || c.a == b && c.b == a);
            if (index < 0) return;
            var contact = contacts[index];
            contacts.RemoveAt(index);
            Touch(a, b, contact.trigger, "Exit");
        }

        static void Touch(GameObject a, GameObject b, bool trigger, string phase)
        {
            if (a == null || b == null)
            {
                contacts.RemoveAll(c => c.a == a && c.b == b);
                return;
            }
            string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
            void Tell(GameObject to, GameObject other) => Send(to, message, trigger ? other.GetComponent<Collider>() : new Collision(other));
            bool wasFixed = inFixedStep;
            inFixedStep = true;
            try
            {
                Tell(a, b);
                if (b != null) Tell(b, a);
            }
            finally { inFixedStep = wasFixed; }
        }

        /// <summary>Takes the object out of the scene as a prefab asset, to be copied by Instantiate.</summary>
        public static void Prefab(GameObject asset)
        {
            asset.prefab = true;
            foreach (GameObject o in Hierarchy(asset)) objects.Remove(o);
        }

        static IEnumerable<GameObject> Hierarchy(GameObject root) =>
            new[] { root }.Concat(root.transform.children.SelectMany(c => Hierarchy(c.gameObject)));

        internal static void Destroy(Object target)
        {
            if (target is null || target.destroyed) return;
            if (target is Component component)
            {
                component.destroyed = true;
                component.gameObject.components.Remove(component);
                return;
            }
            var root = (GameObject)target;
            root.transform.SetParent(null);
            foreach (GameObject o in Hierarchy(root))
            {
                o.destroyed = true;
                objects.Remove(o);
            }
        }

        internal static void Destroy(Object target, float seconds)
        {
            if (seconds <= 0) Destroy(target);
            else destroys.Add((target, time + seconds));
        }

        internal static void DestroyScene()
        {
            foreach (GameObject o in objects.ToArray()) Destroy(o);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            routines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        static void Step(Coroutine coroutine)
        {
            if (!coroutine.routine.MoveNext())
            {
                routines.Remove(coroutine);
                return;
            }
            coroutine.frame = frame;
            // Any other yielded value, such as a nested Coroutine, resumes on the next frame,
            // where Unity would wait for it to finish.
            coroutine.resumeAt = time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        static void Broadcast(string message)
        {
            foreach (GameObject o in objects.ToArray())
                Send(o, message, null, true);
        }

        // Each enabled behaviour on an active object gets the message by name, public or private; Start comes before its first frame message.
        static void Send(GameObject target, string message, object argument, bool start = false)
        {
            foreach (MonoBehaviour behaviour in target.components.OfType<MonoBehaviour>().ToArray())
            {
                if (behaviour == null || !behaviour.enabled || !target.activeInHierarchy) continue;
                if (start && !behaviour.started)
                {
                    behaviour.started = true;
                    Invoke(behaviour, "Start", null);
                }
                Invoke(behaviour, message, argument);
            }
        }

        static void Invoke(MonoBehaviour behaviour, string message, object argument)
        {
            MethodInfo method = Method(behaviour.GetType(), message);
            if (method == null || behaviour == null) return;
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                // Unity logs an exception from a script message and goes on with the other
                // scripts. Here it ends the frame and reaches the caller with its own type.
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            return methods[(type, name)] = found;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal int frame;
        internal double resumeAt;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1;

        public static float time => (float)(Engine.inFixedStep ? Engine.fixedTime : Engine.time);
        public static float fixedTime => (float)Engine.fixedTime;
        public static float deltaTime => Engine.inFixedStep ? fixedDeltaTime : (float)(Engine.FrameTime * timeScale);
    }

    public enum KeyCode
    {
        Escape = 27,
        Space = 32,
    }

    public static class Input
    {
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyDown(KeyCode key) => Engine.keys.Contains(key);

        /// <summary>
        /// Only the left button (0) is ever down here. Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && Engine.mouseDown;

        public static bool GetButtonDown(string buttonName) => Engine.buttons.Contains(buttonName);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void DrawLine(Vector3 start, Vector3 end, Color color) => Console.WriteLine($"DrawLine {start} {end} {color}");
    }

    public static class Application
    {
        /// <summary>The host may set it; tests set a fresh temporary folder.</summary>
        public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "persistentData");
    }
}
