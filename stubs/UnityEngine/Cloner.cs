// Part of the stand-in for Unity's Object.Instantiate (the host engine is not rebuilt): copies a
// GameObject with its children and components. As Unity does, only serialized fields are copied
// (public or [SerializeField], not [NonSerialized]); references to objects inside the copied
// hierarchy point to their copies; arrays, lists and [Serializable] classes are copied deeply;
// other fields keep the values the component's constructor gave them. Awake/OnEnable then run on
// the active copies. Objects that are not GameObjects or Components are copied field by field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        private static readonly object Skip = new object();

        internal static Object Clone(Object original, Transform parent)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Component component = original as Component;
            GameObject source = component != null ? component.gameObject : original as GameObject;
            if (source == null)
            {
                return original.ShallowCopy();
            }

            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, map);
            foreach (KeyValuePair<object, object> pair in map)
            {
                if (pair.Key is Component)
                {
                    CopyFields(pair.Key, pair.Value, map, 0);
                }
            }
            copy.name = source.name + "(Clone)";
            if (parent != null)
            {
                copy.transform.parentValue = parent;
                parent.children.Add(copy.transform);
            }
            copy.RefreshHierarchy();
            return component != null ? (Object)map[component] : copy;
        }

        private static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
        {
            GameObject copy = new GameObject(source.name, true);
            copy.SetActiveWithoutNotice(source.activeSelf);
            copy.tag = source.tag;
            map[source] = copy;
            foreach (Component c in source.components)
            {
                if (c.isDestroyed)
                {
                    continue;
                }
                Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.AttachComponent(made);
                if (made is Transform)
                {
                    copy.transformComponent = (Transform)made;
                }
                map[c] = made;
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.transform.parentValue = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        private static void CopyFields(object from, object to, Dictionary<object, object> map, int depth)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (field.IsInitOnly || field.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (!field.IsPublic && !field.IsDefined(typeof(SerializeField), false))
                    {
                        continue;
                    }
                    object value = Copy(field.GetValue(from), map, depth);
                    if (value != Skip)
                    {
                        field.SetValue(to, value);
                    }
                }
            }
        }

        private static object Copy(object value, Dictionary<object, object> map, int depth)
        {
            // A null field stays null in the copy, while Unity's serializer gives a null
            // [Serializable] class field a new instance.
            if (value == null)
            {
                return null;
            }
            Object engineObject = value as Object;
            if (engineObject != null)
            {
                object mapped;
                return map.TryGetValue(engineObject, out mapped) ? mapped : value;
            }
            Type type = value.GetType();
            // Any struct is copied whole here, even one without [Serializable], which Unity's
            // serializer leaves out.
            if (type.IsValueType || value is string)
            {
                return value;
            }
            if (depth > 10)
            {
                return Skip;
            }
            // An array or list that holds arrays or lists is copied in full here, though Unity
            // does not serialize nested collections.
            if (type.IsArray && type.GetArrayRank() == 1)
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    object item = Copy(source.GetValue(i), map, depth + 1);
                    copy.SetValue(item == Skip ? null : item, i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList source = (IList)value;
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object element in source)
                {
                    object item = Copy(element, map, depth + 1);
                    copy.Add(item == Skip ? null : item);
                }
                return copy;
            }
            // The copy takes the value's runtime type, so a subclass held in a base-typed field
            // keeps its own fields; Unity serializes by the declared field type and drops the
            // subclass data.
            if (type.IsDefined(typeof(SerializableAttribute), false) && !type.IsArray && (type.Namespace == null || !type.Namespace.StartsWith("System")) && !typeof(Delegate).IsAssignableFrom(type))
            {
                object copy;
                try
                {
                    copy = Activator.CreateInstance(type, true);
                }
                catch (MissingMethodException)
                {
                    copy = RuntimeHelpers.GetUninitializedObject(type);
                }
                CopyFields(value, copy, map, depth + 1);
                return copy;
            }
            return Skip;
        }
    }
}
