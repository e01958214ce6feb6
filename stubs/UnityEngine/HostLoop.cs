// Host side of the stand-in engine (not a Unity type; the start program and tests call it in
// place of Unity's player loop). API:
//   HostLoop.FrameSeconds             game seconds one frame lasts before Time.timeScale (1/60)
//   HostLoop.RunFrame()               one frame, in Unity's order: Time advances; objects
//                                     destroyed since the last frame go; coroutines waiting for
//                                     WaitForFixedUpdate; Start (once, before the first Update);
//                                     Update; Invoke calls due; coroutines (null, WaitForSeconds,
//                                     awaited coroutines); LateUpdate; LeanTween; Destroy; coroutines
//                                     waiting for WaitForEndOfFrame; Destroy
//   HostLoop.RunFrames(n)             n frames
//   HostLoop.RunUntil(done, maxFrames) frames until done() is true; returns whether it became true
//   HostLoop.Reset()                  destroys every object and clears coroutines, Invoke calls,
//                                     tweens, Time, errors and the recorded URLs and scene loads
//   HostLoop.Errors                   exceptions thrown by game code inside engine callbacks;
//                                     like Unity, the loop logs them and goes on
// Host settings (folders default to the output folder's PersistentData/, Resources/, Web/) and
// records:
//   HostLoop.PersistentDataPath       Application.persistentDataPath; PlayerPrefs file lives here
//   HostLoop.ResourcesFolder          where Resources.Load reads
//   HostLoop.Prefabs                  objects Resources.Load answers by path before the folder, as
//                                     a project's prefabs (cleared by Reset)
//   HostLoop.WebFolder                WWW answers a URL from the file named after its last path
//                                     segment here, or with an error when there is none
//   HostLoop.OpenedUrls               URLs given to Application.OpenURL (cleared by Reset)
//   HostLoop.SceneLoads               scene build indexes given to SceneManager.LoadScene (cleared by Reset)
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class HostLoop
    {
        private sealed class PendingInvoke
        {
            public MonoBehaviour target;
            public string method;
            public float at;
        }

        private sealed class PendingDestroy
        {
            public Object target;
            public float at;
        }

        public static float FrameSeconds = 1f / 60f;

        public static readonly List<Exception> Errors = new List<Exception>();

        public static string PersistentDataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");

        public static string ResourcesFolder = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static string WebFolder = Path.Combine(AppContext.BaseDirectory, "Web");

        public static readonly List<string> OpenedUrls = new List<string>();

        public static readonly List<int> SceneLoads = new List<int>();
        public static readonly Dictionary<string, Object> Prefabs = new Dictionary<string, Object>();

        internal static event Action FrameHook;
        internal static event Action ResetHook;

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
        private static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
        private static readonly Dictionary<(Type, string), MethodInfo> methodCache = new Dictionary<(Type, string), MethodInfo>();
        private static int frame;

        public static void RunFrame()
        {
            frame++;
            // Unity's Time.deltaTime measures the real time the last frame took, but here every
            // frame advances game time by exactly FrameSeconds times Time.timeScale, whatever the
            // wall clock does; at a timeScale of 0.5 each frame adds 1/120 second.
            Time.deltaTime = FrameSeconds * Time.timeScale;
            Time.time += Time.deltaTime;
            ProcessDestroys();

            // Unity runs zero, one or several fixed steps a frame and calls FixedUpdate in each of
            // them. This loop never calls FixedUpdate, and it resumes WaitForFixedUpdate
            // coroutines at most once a frame, here, and only when they yielded in an earlier
            // frame.
            ResumeCoroutines(Coroutine.Wait.FixedUpdate);

            List<MonoBehaviour> scripts = RunningScripts();
            foreach (MonoBehaviour b in scripts)
            {
                if (b.running && !b.isDestroyed && !b.started)
                {
                    b.started = true;
                    // Unity runs a Start that returns IEnumerator as a coroutine. SendMessage here
                    // throws the return value away, so such a Start only builds its enumerator and
                    // none of its body runs.
                    SendMessage(b, "Start");
                }
            }
            foreach (MonoBehaviour b in scripts)
            {
                if (b.running && !b.isDestroyed && b.started)
                {
                    SendMessage(b, "Update");
                }
            }

            RunInvokes();
            ResumeCoroutines(Coroutine.Wait.NextFrame);

            foreach (MonoBehaviour b in scripts)
            {
                if (b.running && !b.isDestroyed && b.started)
                {
                    SendMessage(b, "LateUpdate");
                }
            }

            if (FrameHook != null)
            {
                FrameHook();
            }
            ProcessDestroys();
            ResumeCoroutines(Coroutine.Wait.EndOfFrame);
            ProcessDestroys();
        }

        public static void RunFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                RunFrame();
            }
        }

        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done())
                {
                    return true;
                }
                RunFrame();
            }
            return done();
        }

        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.isDestroyed && go.transform.parent == null)
                {
                    go.DestroyNow();
                }
            }
            foreach (GameObject go in objects.ToArray())
            {
                go.DestroyNow();
            }
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroys.Clear();
            frame = 0;
            Time.time = 0f;
            Time.timeScale = 1f;
            Time.deltaTime = FrameSeconds;
            OpenedUrls.Clear();
            SceneLoads.Clear();
            Prefabs.Clear();
            if (ResetHook != null)
            {
                ResetHook();
            }
            Errors.Clear();
        }

        internal static void Register(GameObject go)
        {
            objects.Add(go);
        }

        internal static void Unregister(GameObject go)
        {
            Object.RemoveRef(objects, go);
        }

        internal static GameObject[] LiveObjects()
        {
            return objects.ToArray();
        }

        // Active objects (or their components) of the given type, in creation order; with
        // includeInactive, inactive ones too.
        internal static IEnumerable<Object> FindActive(Type type, bool includeInactive = false)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.isDestroyed || !(includeInactive || go.activeInHierarchy))
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    yield return go;
                    continue;
                }
                foreach (Component c in go.components.ToArray())
                {
                    if (!c.isDestroyed && type.IsInstanceOfType(c))
                    {
                        yield return c;
                    }
                }
            }
        }

        internal static T[] FindAll<T>(bool includeInactive) where T : Object
        {
            List<T> found = new List<T>();
            foreach (Object obj in FindActive(typeof(T), includeInactive))
            {
                found.Add((T)obj);
            }
            return found.ToArray();
        }

        private static List<MonoBehaviour> RunningScripts()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in objects)
            {
                foreach (Component c in go.components)
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    if (b != null && b.running)
                    {
                        list.Add(b);
                    }
                }
            }
            return list;
        }

        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Errors.Add(e);
            Debug.LogError(e.ToString());
        }

        private static MethodInfo FindMethod(Type type, string name)
        {
            (Type, string) key = (type, name);
            MethodInfo method;
            if (methodCache.TryGetValue(key, out method))
            {
                return method;
            }
            for (Type t = type; t != null && method == null; t = t.BaseType)
            {
                method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            }
            methodCache[key] = method;
            return method;
        }

        // Calls a message method by name, as Unity does, whatever its visibility.
        internal static void SendMessage(MonoBehaviour target, string name)
        {
            MethodInfo method = FindMethod(target.GetType(), name);
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(target, null);
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        // The same with one argument: the first method of that name taking one parameter.
        internal static void SendMessage(MonoBehaviour target, string name, object value)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == name && method.GetParameters().Length == 1)
                    {
                        try
                        {
                            method.Invoke(target, new object[] { value });
                        }
                        catch (Exception e)
                        {
                            Report(e);
                        }
                        return;
                    }
                }
            }
        }

        internal static void QueueDestroy(Object target, float delay)
        {
            destroys.Add(new PendingDestroy { target = target, at = Time.time + delay });
        }

        private static void ProcessDestroys()
        {
            foreach (PendingDestroy d in destroys.ToArray())
            {
                if (d.at <= Time.time)
                {
                    destroys.Remove(d);
                    d.target.DestroyNow();
                }
            }
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float delay)
        {
            invokes.Add(new PendingInvoke { target = target, method = method, at = Time.time + delay });
        }

        internal static void CancelInvokes(MonoBehaviour target, string method)
        {
            invokes.RemoveAll(i => ReferenceEquals(i.target, target) && (method == null || i.method == method));
        }

        private static void RunInvokes()
        {
            foreach (PendingInvoke i in invokes.ToArray())
            {
                if (i.at <= Time.time && invokes.Remove(i) && !i.target.isDestroyed)
                {
                    SendMessage(i.target, i.method);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null)
            {
                return null;
            }
            Coroutine co = new Coroutine(owner, routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner, owner) && ReferenceEquals(co.routine, routine))
                {
                    co.Stop();
                }
            }
        }

        internal static void StopCoroutinesOf(MonoBehaviour owner)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner, owner))
                {
                    co.Stop();
                }
            }
        }

        internal static void StopCoroutinesOf(GameObject go)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (ReferenceEquals(co.owner.gameObject, go))
                {
                    co.Stop();
                }
            }
        }

        private static void ResumeCoroutines(Coroutine.Wait phase)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.done && IsDue(co, phase))
                {
                    Step(co);
                }
            }
            coroutines.RemoveAll(c => c.done);
        }

        private static bool IsDue(Coroutine co, Coroutine.Wait phase)
        {
            switch (co.wait)
            {
                case Coroutine.Wait.FixedUpdate:
                    return phase == Coroutine.Wait.FixedUpdate && co.yieldFrame < frame;
                case Coroutine.Wait.EndOfFrame:
                    return phase == Coroutine.Wait.EndOfFrame;
                case Coroutine.Wait.NextFrame:
                    return phase == Coroutine.Wait.NextFrame && co.yieldFrame < frame;
                case Coroutine.Wait.Seconds:
                    return phase == Coroutine.Wait.NextFrame && co.yieldFrame < frame && Time.time >= co.resumeAt;
                case Coroutine.Wait.Routine:
                    return phase == Coroutine.Wait.NextFrame && co.awaited.done;
                default:
                    return phase == Coroutine.Wait.NextFrame && co.yieldFrame < frame && co.operation.isDone;
            }
        }

        // Runs the coroutine up to its next yield; a yielded IEnumerator runs nested at once.
        private static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    co.Stop();
                    return;
                }
                if (co.done)
                {
                    return;
                }
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        co.done = true;
                    }
                    continue;
                }
                object current = top.Current;
                co.yieldFrame = frame;
                co.wait = Coroutine.Wait.NextFrame;
                if (current is WaitForSeconds)
                {
                    co.wait = Coroutine.Wait.Seconds;
                    co.resumeAt = Time.time + ((WaitForSeconds)current).seconds;
                }
                else if (current is WaitForFixedUpdate)
                {
                    co.wait = Coroutine.Wait.FixedUpdate;
                }
                else if (current is WaitForEndOfFrame)
                {
                    co.wait = Coroutine.Wait.EndOfFrame;
                }
                else if (current is Coroutine)
                {
                    co.wait = Coroutine.Wait.Routine;
                    co.awaited = (Coroutine)current;
                }
                else if (current is AsyncOperation)
                {
                    co.wait = Coroutine.Wait.Operation;
                    co.operation = (AsyncOperation)current;
                }
                else if (current is IEnumerator)
                {
                    co.stack.Push((IEnumerator)current);
                    continue;
                }
                return;
            }
        }
    }
}
