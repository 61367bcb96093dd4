// Stand-in for the Unity engine's player loop, for the host (the example, a test): it runs frames as Unity does
// (Awake, then Start, then Update; Invoke timers and coroutines; Destroy and scene loads at the end of the frame).
// Scene files are not written: the host registers a builder per scene name.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
        public static string activeScene { get; private set; }
        internal static string loading;
        internal static double time;
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> destroying = new List<GameObject>();
        internal static List<Wait> waits = new List<Wait>();

        // An Invoke (method) or a coroutine (routine) waiting for its time.
        internal class Wait
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
        }

        public static void Frame(float seconds)
        {
            time += seconds;
            Time.deltaTime = seconds;
            List<MonoBehaviour> fresh;
            while ((fresh = Live().FindAll(b => !b.started)).Count > 0)
            {
                foreach (MonoBehaviour behaviour in fresh)
                {
                    // Awake runs here at the next Frame, not inside AddComponent as in Unity, so
                    // fields set right after AddComponent are in place by then.
                    if (!behaviour.awoken && Runs(behaviour)) { behaviour.awoken = true; Call(behaviour, "Awake"); }
                }
                foreach (MonoBehaviour behaviour in fresh)
                {
                    if (Runs(behaviour)) { behaviour.started = true; Call(behaviour, "Start"); }
                }
            }
            foreach (MonoBehaviour behaviour in Live())
            {
                if (Runs(behaviour)) Call(behaviour, "Update");
            }
            List<Wait> due = waits.FindAll(w => w.due <= time + 1e-4);
            due.Sort((a, b) => a.due.CompareTo(b.due));
            foreach (Wait wait in due)
            {
                if (!waits.Remove(wait)) continue;
                if (wait.routine == null) Call(wait.owner, wait.method);
                else if (Runs(wait.owner)) Resume(wait.owner, wait.routine);
            }
            foreach (GameObject obj in destroying.ToArray()) Remove(obj);
            destroying.Clear();
            if (loading != null)
            {
                activeScene = loading;
                loading = null;
                foreach (GameObject obj in objects.FindAll(o => o.transform.parent is null && !o.keep)) Remove(obj);
                // Unlike Unity, which reports an error and keeps the current scene for a name it
                // can't load, a name with no registered builder still becomes activeScene and
                // clears the old root objects.
                if (scenes.ContainsKey(activeScene)) scenes[activeScene]();
            }
        }

        public static void Reset()
        {
            foreach (GameObject obj in objects.ToArray()) Remove(obj);
            destroying.Clear();
            waits.Clear();
            scenes.Clear();
            activeScene = loading = null;
            time = 0;
            Time.deltaTime = 0;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds delay = routine.Current as WaitForSeconds;
                waits.Add(new Wait { owner = owner, routine = routine, due = time + (delay == null ? 0 : delay.seconds) });
            }
        }

        internal static object Call(Component target, string method, object value = null)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (info == null) return null;
            try
            {
                return info.Invoke(target, info.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        static bool Runs(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy && !destroying.Contains(behaviour.gameObject);
        }

        static List<MonoBehaviour> Live()
        {
            List<MonoBehaviour> live = new List<MonoBehaviour>();
            foreach (GameObject obj in objects.ToArray())
            {
                foreach (Component component in obj.components)
                {
                    if (component is MonoBehaviour behaviour && Runs(behaviour)) live.Add(behaviour);
                }
            }
            return live;
        }

        static void Remove(GameObject obj)
        {
            foreach (Transform child in obj.transform.children.ToArray()) Remove(child.gameObject);
            obj.transform.parent = null;
            objects.Remove(obj);
            obj.destroyed = true;
            foreach (Component component in obj.components) component.destroyed = true;
            waits.RemoveAll(w => ReferenceEquals(w.owner.gameObject, obj));
        }
    }
}
