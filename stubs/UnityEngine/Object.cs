// Stand-in for Unity's UnityEngine.Object (the host engine is not rebuilt): base of every engine
// object. A destroyed object compares equal to null and converts to false, as in Unity.
// Destroy waits for the end of the current frame step of HostLoop (or the next RunFrame when called
// outside one), so loops over children see them stay in place; DestroyImmediate acts at once.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = string.Empty;

        internal bool isDestroyed;

        public string name
        {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName()
        {
            return objectName;
        }

        internal virtual void SetName(string value)
        {
            objectName = value ?? string.Empty;
        }

        public static void Destroy(Object obj)
        {
            if (!IsNull(obj))
            {
                HostLoop.QueueDestroy(obj, 0f);
            }
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
            {
                HostLoop.QueueDestroy(obj, t);
            }
        }

        public static void DestroyImmediate(Object obj)
        {
            if (!IsNull(obj))
            {
                obj.DestroyNow();
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Scenes are never unloaded by the stand-in, so every object already survives.
        }

        internal Object ShallowCopy()
        {
            Object copy = (Object)MemberwiseClone();
            copy.name = name + "(Clone)";
            return copy;
        }

        // Marks the object dead; GameObject and Component also run their teardown.
        internal virtual void DestroyNow()
        {
            isDestroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Cloner.Clone(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Cloner.Clone(original, parent);
        }

        /// <summary>
        /// worldPositionStays is ignored here, unlike Unity, where false places the copy by its
        /// local values under the new parent instead of keeping its world position.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
        {
            return (T)Cloner.Clone(original, parent);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return Instantiate(original, position, rotation, null);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copy = (T)Cloner.Clone(original, parent);
            Transform t = TransformOf(copy);
            if (t != null)
            {
                t.position = position;
                t.rotation = rotation;
            }
            return copy;
        }

        private static Transform TransformOf(Object obj)
        {
            GameObject go = obj as GameObject;
            if (go != null)
            {
                return go.transform;
            }
            Component c = obj as Component;
            return c != null ? c.transform : null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (Object obj in HostLoop.FindActive(type))
            {
                return obj;
            }
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return HostLoop.FindAll<T>(false);
        }

        internal static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.isDestroyed;
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = IsNull(x);
            bool yNull = IsNull(y);
            if (xNull || yNull)
            {
                return xNull && yNull;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        // Lists inside the stand-in find objects by reference: Equals makes dead objects equal.
        internal static int IndexOfRef<T>(List<T> list, T item) where T : Object
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (ReferenceEquals(list[i], item))
                {
                    return i;
                }
            }
            return -1;
        }

        internal static void RemoveRef<T>(List<T> list, T item) where T : Object
        {
            int index = IndexOfRef(list, item);
            if (index >= 0)
            {
                list.RemoveAt(index);
            }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return IsNull(this) ? "null" : name + " (" + GetType().FullName + ")";
        }
    }
}
