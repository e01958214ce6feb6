// Stand-in for Unity's UnityEngine.Component and UnityEngine.Behaviour (the host engine is not
// rebuilt): a component belongs to one GameObject and reaches its siblings through it; a
// Behaviour can be switched off with enabled.
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject
        {
            get { return owner; }
        }

        public Transform transform
        {
            get { return owner != null ? owner.transform : null; }
        }

        internal override string GetName()
        {
            return owner != null ? owner.name : base.GetName();
        }

        internal override void SetName(string value)
        {
            if (owner != null)
            {
                owner.name = value;
            }
            else
            {
                base.SetName(value);
            }
        }

        public T GetComponent<T>()
        {
            return owner != null ? owner.GetComponent<T>() : default(T);
        }

        public T GetComponentInChildren<T>()
        {
            return owner != null ? owner.GetComponentInChildren<T>() : default(T);
        }

        // Brings the component in line with its object's active state (MonoBehaviour runs messages).
        internal virtual void RefreshState()
        {
        }

        // Runs the component's end-of-life messages and marks it dead.
        internal virtual void TearDown()
        {
            isDestroyed = true;
        }

        internal override void DestroyNow()
        {
            if (isDestroyed || this is Transform)
            {
                return;
            }
            TearDown();
            if (owner != null)
            {
                RemoveRef(owner.components, this);
            }
        }
    }

    public class Behaviour : Component
    {
        [SerializeField]
        private bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue != value)
                {
                    enabledValue = value;
                    RefreshState();
                }
            }
        }
    }
}
