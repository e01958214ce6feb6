// Stand-in for Unity's UnityEngine.MonoBehaviour (the host engine is not rebuilt): calls the
// script's Awake, OnEnable, Start, Update, LateUpdate, OnDisable and OnDestroy by name, public or
// private, as Unity does; runs coroutines and Invoke through HostLoop.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal bool running;

        internal override void RefreshState()
        {
            if (isDestroyed || owner == null)
            {
                return;
            }
            if (!awoken && owner.activeInHierarchy)
            {
                awoken = true;
                HostLoop.SendMessage(this, "Awake");
            }
            bool shouldRun = !isDestroyed && owner.activeInHierarchy && enabled;
            if (shouldRun && !running)
            {
                running = true;
                HostLoop.SendMessage(this, "OnEnable");
            }
            else if (!shouldRun && running)
            {
                running = false;
                HostLoop.SendMessage(this, "OnDisable");
            }
        }

        internal override void TearDown()
        {
            if (isDestroyed)
            {
                return;
            }
            if (running)
            {
                running = false;
                HostLoop.SendMessage(this, "OnDisable");
            }
            if (awoken)
            {
                HostLoop.SendMessage(this, "OnDestroy");
            }
            isDestroyed = true;
            HostLoop.StopCoroutinesOf(this);
            HostLoop.CancelInvokes(this, null);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (owner == null || !owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return HostLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine)
        {
            HostLoop.StopCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
            {
                routine.Stop();
            }
        }

        public void StopCoroutine(string methodName)
        {
            // Unity stops by name only coroutines started by name; the game never starts one so.
        }

        public void StopAllCoroutines()
        {
            HostLoop.StopCoroutinesOf(this);
        }

        public void Invoke(string methodName, float time)
        {
            // Unity logs an error when the named method is not found on the script when the call
            // comes due. Here SendMessage finds no method and returns without any log.
            HostLoop.AddInvoke(this, methodName, time);
        }

        public void CancelInvoke()
        {
            HostLoop.CancelInvokes(this, null);
        }

        public void CancelInvoke(string methodName)
        {
            HostLoop.CancelInvokes(this, methodName);
        }
    }
}
