// Stands in for the Unity engine's player loop, offered to the host program and the tests:
// RunFrame runs one frame in Unity's order (Start, Update, coroutines, Invoke timers, animation
// time, LateUpdate, end-of-frame waits, destroys due); Reset destroys everything and sets the
// clock back. Time advances by the given step times Time.timeScale. SendToAll sends the
// application's messages (OnApplicationPause, OnApplicationQuit) to every active script.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        sealed class Invocation
        {
            internal MonoBehaviour target;
            internal string methodName;
            internal float time;
            internal float repeatRate;
        }

        sealed class PendingDestroy
        {
            internal Object target;
            internal float time;
        }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly List<PendingDestroy> destroys = new List<PendingDestroy>();
        static readonly List<Animation> animations = new List<Animation>();

        /// <summary>
        /// A frame here runs no FixedUpdate, no physics and no rendering, though a Unity frame runs
        /// all three.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.frames++;
            // The unscaled clock moves by the given step and not by wall-clock time, unlike
            // Unity's realtime clock.
            Time.realTime += deltaTime;
            // The step is not capped in this stub, while Unity limits Time.deltaTime to
            // Time.maximumDeltaTime.
            Time.frameDelta = deltaTime * Time.timeScale;
            Time.gameTime += Time.frameDelta;

            RunStarts();
            behaviours.RemoveAll(b => b.destroyed);
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.live && b.started && !b.destroyed)
                {
                    Messages.CallLifeCycle(b, "Update");
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.yieldFrame < Time.frames && Ready(c))
                {
                    Step(c);
                }
            }
            RunInvokes();
            RunAnimations();
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.live && b.started && !b.destroyed)
                {
                    Messages.CallLifeCycle(b, "LateUpdate");
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (!c.done && c.waitingFor is WaitForEndOfFrame)
                {
                    Step(c);
                }
            }
            FlushDestroys(false);
        }

        public static void SendToAll(string methodName, object value)
        {
            foreach (MonoBehaviour b in behaviours.ToArray())
            {
                if (b.live && !b.destroyed)
                {
                    Messages.Send(b, methodName, value);
                }
            }
        }

        public static void Reset()
        {
            FlushDestroys(true);
            foreach (Transform root in Transform.SceneRoots())
            {
                Object.DestroyImmediate(root.gameObject);
            }
            Transform.ClearRoots();
            behaviours.Clear();
            coroutines.Clear();
            invocations.Clear();
            destroys.Clear();
            animations.Clear();
            Time.Reset();
        }

        internal static void Register(MonoBehaviour b)
        {
            if (!b.registered)
            {
                b.registered = true;
                behaviours.Add(b);
            }
        }

        // Start runs once, before the first Update of a script that is enabled and active.
        static void RunStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour b in behaviours.ToArray())
                {
                    if (b.live && !b.started && !b.destroyed)
                    {
                        b.started = true;
                        again = true;
                        Messages.CallLifeCycle(b, "Start");
                    }
                }
            }
        }

        // ---- animation ----

        internal static void AddPlaying(Animation animation)
        {
            if (!animations.Contains(animation))
            {
                animations.Add(animation);
            }
        }

        static void RunAnimations()
        {
            foreach (Animation a in animations.ToArray())
            {
                if (a.destroyed || !a.isPlaying)
                {
                    animations.Remove(a);
                }
                else if (a.enabled && a.gameObject.Runs)
                {
                    a.Advance(Time.deltaTime);
                }
            }
        }

        // ---- destroy ----

        internal static void QueueDestroy(Object target, float time)
        {
            PendingDestroy d = new PendingDestroy();
            d.target = target;
            d.time = time;
            destroys.Add(d);
        }

        static void FlushDestroys(bool all)
        {
            foreach (PendingDestroy d in destroys.ToArray())
            {
                if (all || d.time <= Time.time)
                {
                    destroys.Remove(d);
                    if (d.target)
                    {
                        d.target.DestroyNow();
                    }
                }
            }
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (owner.gameObject == null || !owner.gameObject.Runs)
            {
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine, methodName);
            coroutines.Add(c);
            Step(c);
            return c;
        }

        // Runs the coroutine to its next yield and notes what it waits for.
        static void Step(Coroutine c)
        {
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            if (c.done)
            {
                return;
            }
            if (!more)
            {
                Finish(c);
                return;
            }
            object wait = c.routine.Current;
            c.waitingFor = wait;
            c.yieldFrame = Time.frames;
            WaitForSeconds seconds = wait as WaitForSeconds;
            if (seconds != null)
            {
                c.resumeTime = Time.time + seconds.seconds;
            }
            IEnumerator nested = wait as IEnumerator;
            if (nested != null)
            {
                c.waitingFor = wait = StartCoroutine(c.owner, nested, null);
            }
            Coroutine other = wait as Coroutine;
            if (other != null && !other.done)
            {
                other.waiters.Add(c);
            }
        }

        static bool Ready(Coroutine c)
        {
            object wait = c.waitingFor;
            if (wait == null)
            {
                return true;
            }
            if (wait is WaitForSeconds)
            {
                return Time.time >= c.resumeTime;
            }
            if (wait is WaitForEndOfFrame)
            {
                return false;
            }
            Coroutine other = wait as Coroutine;
            if (other != null)
            {
                return other.done && !other.waiters.Contains(c);
            }
            WWW www = wait as WWW;
            if (www != null)
            {
                return www.isDone;
            }
            AsyncOperation operation = wait as AsyncOperation;
            return operation == null || operation.isDone;
        }

        static void Finish(Coroutine c)
        {
            c.done = true;
            coroutines.Remove(c);
            foreach (Coroutine waiter in c.waiters.ToArray())
            {
                c.waiters.Remove(waiter);
                if (!waiter.done)
                {
                    Step(waiter);
                }
            }
        }

        // Stops the owner's coroutines: all (match null), by method name, by enumerator or one Coroutine.
        internal static void StopCoroutines(MonoBehaviour owner, object match)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.owner == owner && (match == null || match == c || match == c.routine || (match as string) == c.methodName))
                {
                    c.done = true;
                    c.waiters.Clear();
                    coroutines.Remove(c);
                }
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour target, string methodName, float time, float repeatRate)
        {
            Invocation i = new Invocation();
            i.target = target;
            i.methodName = methodName;
            i.time = Time.time + time;
            i.repeatRate = repeatRate;
            invocations.Add(i);
        }

        internal static void CancelInvokes(MonoBehaviour target, string methodName)
        {
            invocations.RemoveAll(i => i.target == (object)target && (methodName == null || i.methodName == methodName));
        }

        internal static bool IsInvoking(MonoBehaviour target, string methodName)
        {
            return invocations.Exists(i => i.target == (object)target && (methodName == null || i.methodName == methodName));
        }

        static void RunInvokes()
        {
            foreach (Invocation i in invocations.ToArray())
            {
                if (!invocations.Contains(i) || i.time > Time.time)
                {
                    continue;
                }
                if (i.target.destroyed)
                {
                    invocations.Remove(i);
                    continue;
                }
                if (i.repeatRate >= 0f)
                {
                    i.time += i.repeatRate;
                }
                else
                {
                    invocations.Remove(i);
                }
                MethodInfo method = Messages.Find(i.target.GetType(), i.methodName, null);
                if (method == null || method.GetParameters().Length != 0)
                {
                    Debug.LogError("Trying to Invoke method: " + i.target.GetType().Name + "." + i.methodName + " couldn't be called.");
                    continue;
                }
                Messages.Call(i.target, method, null);
            }
        }
    }
}
