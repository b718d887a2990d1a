// Stands in for the Unity engine: MonoBehaviour, the base of scripts. The engine calls their
// Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy by name (private ones too),
// and runs their coroutines and Invoke timers from the frame loop (EngineLoop).
using System;
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;
        [NonSerialized] internal bool live;
        [NonSerialized] internal bool registered;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        // Brings the script in line with its object's active state and its enabled flag.
        internal void Refresh()
        {
            if (destroyed || owner == null)
            {
                return;
            }
            if (owner.Runs && !awoken)
            {
                awoken = true;
                Messages.CallLifeCycle(this, "Awake");
                if (destroyed)
                {
                    return;
                }
            }
            bool shouldRun = owner.Runs && enabled;
            if (shouldRun && !live)
            {
                live = true;
                EngineLoop.Register(this);
                Messages.CallLifeCycle(this, "OnEnable");
            }
            else if (!shouldRun && live)
            {
                live = false;
                Messages.CallLifeCycle(this, "OnDisable");
            }
            if (!owner.Runs)
            {
                EngineLoop.StopCoroutines(this, null);
            }
        }

        // Leaves the life cycle before being destroyed: OnDisable, coroutines and timers end.
        internal void Stop()
        {
            if (live)
            {
                live = false;
                Messages.CallLifeCycle(this, "OnDisable");
            }
            EngineLoop.StopCoroutines(this, null);
            EngineLoop.CancelInvokes(this, null);
        }

        internal override void Release()
        {
            if (destroyed)
            {
                return;
            }
            EngineLoop.StopCoroutines(this, null);
            EngineLoop.CancelInvokes(this, null);
            if (awoken)
            {
                Messages.CallLifeCycle(this, "OnDestroy");
            }
            destroyed = true;
        }

        // ---- coroutines ----

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine, null);
        }

        public void StopAllCoroutines()
        {
            EngineLoop.StopCoroutines(this, null);
        }

        // ---- Invoke ----

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke()
        {
            EngineLoop.CancelInvokes(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.CancelInvokes(this, methodName);
        }

        public bool IsInvoking()
        {
            return EngineLoop.IsInvoking(this, null);
        }

    }
}
