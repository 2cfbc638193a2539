// Stands in for the Unity player: the host's part that the engine plays for a game. It loads scenes
// from builders registered by name, runs frames at 60 a second of real time, feeds input and keeps
// what the last frame drew with GUI and what the gizmo pass drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public record GuiCall(string Kind, Rect Rect, string Text, GUIStyle Style);

    public static class Host
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine)> routines = new List<(MonoBehaviour, IEnumerator)>();
        internal static readonly List<Object> doomed = new List<Object>();
        internal static string nextScene;
        static Vector3? click;

        /// <summary>Every object of the loaded scene, inactive ones included.</summary>
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly List<GuiCall> Gui = new List<GuiCall>();
        public static readonly List<string> GizmoCalls = new List<string>();

        public static void Register(string scene, Action build) => scenes[scene] = build;

        /// <summary>Drops the loaded scene's objects and coroutines and builds the named scene.</summary>
        public static void Load(string scene)
        {
            var build = scenes[scene];
            foreach (var gameObject in Objects.ToList())
            {
                Kill(gameObject);
            }
            routines.Clear();
            nextScene = null;
            Application.loadedLevelName = scene;
            Console.WriteLine("scene: " + scene);
            build();
        }

        /// <summary>A tap at a screen point in GUI coordinates (top left), taken in the next frame.</summary>
        public static void Click(float x, float y) => click = new Vector3(x, y, 0);

        public static void Run(float seconds)
        {
            for (int frame = 0; frame < Math.Round(seconds * 60); frame++)
            {
                Frame();
            }
        }

        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60;
            Time.time += Time.deltaTime;
            Time.realtimeSinceStartup += 1f / 60;
            foreach (var behaviour in Live().Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in Live().Where(b => b.started))
            {
                if (behaviour.enabled)
                {
                    Send(behaviour, "Update");
                }
            }
            foreach (var entry in routines.ToList())
            {
                if (!entry.owner || !entry.owner.gameObject.activeInHierarchy)
                {
                    routines.Remove(entry);
                }
                else if (!(entry.routine.Current is YieldInstruction wait) || wait.Done)
                {
                    if (!Step(entry.routine))
                    {
                        routines.Remove(entry);
                    }
                }
            }
            Gui.Clear();
            foreach (var behaviour in Live())
            {
                Send(behaviour, "OnGUI");
            }
            click = null;
            foreach (var obj in doomed.ToList())
            {
                Kill(obj);
            }
            doomed.Clear();
            if (nextScene != null)
            {
                Load(nextScene);
            }
        }

        /// <summary>The editor's gizmo pass: OnDrawGizmos on every component, once.</summary>
        public static void DrawGizmos()
        {
            GizmoCalls.Clear();
            foreach (var component in Objects.ToList().SelectMany(o => o.components.ToList()))
            {
                Send(component, "OnDrawGizmos");
            }
        }

        internal static bool MouseDown => click != null;

        /// <summary>True for the first Button of the frame whose rect holds the click.</summary>
        internal static bool TakeClick(Rect rect)
        {
            if (click is Vector3 point && rect.Contains(point))
            {
                click = null;
                return true;
            }
            return false;
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (Step(routine))
            {
                routines.Add((owner, routine));
            }
        }

        /// <summary>Calls a message by name, public or private, as Unity does; an exception is
        /// printed and the frame goes on.</summary>
        internal static void Send(Component component, string message)
        {
            var key = (component.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
            {
                for (var type = key.Item1; type != null && method == null; type = type.BaseType)
                {
                    method = type.GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                }
                messages[key] = method;
            }
            try
            {
                method?.Invoke(component, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }

        static bool Step(IEnumerator routine)
        {
            try
            {
                return routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return false;
            }
        }

        static List<Behaviour> Live() => Objects.Where(o => o && o.activeInHierarchy)
            .SelectMany(o => o.components.OfType<Behaviour>()).Where(b => b.enabled).ToList();

        static void Kill(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                Objects.Remove(gameObject);
                gameObject.components.ForEach(c => c.destroyed = true);
                gameObject.transform.children.ForEach(c => Kill(c.gameObject));
            }
        }
    }
}
