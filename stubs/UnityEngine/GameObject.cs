// Stand-in for Unity's UnityEngine.GameObject (the host engine is not rebuilt): holds its
// components (always a Transform first; AddComponent<RectTransform> swaps it for a RectTransform),
// active state and tag. On an active object AddComponent runs Awake, then OnEnable; SetActive runs
// Awake (first time), OnEnable and OnDisable over the hierarchy and stops coroutines of objects
// it deactivates. SendMessage calls a script method by name with one argument, as a native plugin's
// message reaches a script.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform transformComponent;
        private bool activeSelfValue = true;

        /// <summary>
        /// Any string is taken as a tag here; Unity throws when the tag is not defined in the Tag
        /// Manager.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transformComponent = new Transform();
            AttachComponent(transformComponent);
            HostLoop.Register(this);
        }

        // Used by Instantiate: the copy brings its own components.
        internal GameObject(string name, bool bare)
        {
            this.name = name;
            HostLoop.Register(this);
        }

        public Transform transform
        {
            get { return transformComponent; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        // A prefab the host gave in HostLoop.Prefabs is an asset, in no scene.
        public SceneManagement.Scene scene
        {
            get
            {
                foreach (Object prefab in HostLoop.Prefabs.Values)
                {
                    Component c = prefab as Component;
                    if (prefab == this || (c != null && c.gameObject == this))
                    {
                        return new SceneManagement.Scene(false);
                    }
                }
                return new SceneManagement.Scene(!isDestroyed);
            }
        }

        public bool activeSelf
        {
            get { return activeSelfValue; }
        }

        public bool activeInHierarchy
        {
            get
            {
                // A destroyed object just reads as inactive here, where Unity throws a
                // MissingReferenceException.
                if (isDestroyed || !activeSelfValue)
                {
                    return false;
                }
                Transform parent = transformComponent.parent;
                return parent == null || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            // Setting a destroyed object active does nothing here; Unity throws a
            // MissingReferenceException.
            if (activeSelfValue == value || isDestroyed)
            {
                return;
            }
            activeSelfValue = value;
            RefreshHierarchy();
        }

        internal void SetActiveWithoutNotice(bool value)
        {
            activeSelfValue = value;
        }

        // Brings every component below this object in line with its active state.
        internal void RefreshHierarchy()
        {
            if (!activeInHierarchy)
            {
                HostLoop.StopCoroutinesOf(this);
            }
            foreach (Component c in components.ToArray())
            {
                c.RefreshState();
            }
            foreach (Transform child in transformComponent.children.ToArray())
            {
                child.gameObject.RefreshHierarchy();
            }
        }

        internal void AttachComponent(Component component)
        {
            component.owner = this;
            components.Add(component);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        private Component AddComponent(Type componentType)
        {
            if (componentType == typeof(RectTransform) || componentType == typeof(Transform))
            {
                if (!(transformComponent is RectTransform) && componentType == typeof(RectTransform))
                {
                    RectTransform rect = new RectTransform();
                    transformComponent.MoveInto(rect);
                    components[IndexOfRef(components, (Component)transformComponent)] = rect;
                    rect.owner = this;
                    transformComponent.owner = null;
                    transformComponent = rect;
                }
                return transformComponent;
            }
            Component component = (Component)Activator.CreateInstance(componentType, true);
            AttachComponent(component);
            component.RefreshState();
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)FindComponent(typeof(T));
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in components)
            {
                if (!c.isDestroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)transformComponent.FindInChildren(typeof(T));
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
            {
                MonoBehaviour script = c as MonoBehaviour;
                if (script != null && !script.isDestroyed)
                {
                    HostLoop.SendMessage(script, methodName, value);
                }
            }
        }

        /// <summary>
        /// A tag that is not defined just finds nothing and gives null here, unlike Unity, which
        /// throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in HostLoop.LiveObjects())
            {
                if (go.tag == tag && go.activeInHierarchy)
                {
                    return go;
                }
            }
            return null;
        }

        internal override void DestroyNow()
        {
            if (isDestroyed)
            {
                return;
            }
            foreach (Transform child in transformComponent.children.ToArray())
            {
                child.gameObject.DestroyNow();
            }
            foreach (Component c in components.ToArray())
            {
                c.TearDown();
            }
            isDestroyed = true;
            HostLoop.StopCoroutinesOf(this);
            transformComponent.DetachFromParent();
            HostLoop.Unregister(this);
        }
    }
}
