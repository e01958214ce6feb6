// Stand-in for Unity's UnityEngine.Events (the host engine is not rebuilt): UnityAction delegates
// and UnityEvent lists of runtime listeners. Invoke calls the listeners there were when it began,
// in the order they were added; an exception from a listener goes to the caller.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized]
        internal readonly List<Delegate> listeners = new List<Delegate>();

        public void RemoveAllListeners()
        {
            listeners.Clear();
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            foreach (Delegate call in listeners.ToArray())
            {
                ((UnityAction)call)();
            }
        }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Delegate call in listeners.ToArray())
            {
                ((UnityAction<T0>)call)(arg0);
            }
        }
    }
}
