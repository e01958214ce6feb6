// Stand-in for the SmartFox client's Sfs2X.Entities.Data.ISFSObject / SFSObject (the vendor client is not
// rebuilt): a small working map of typed values under string keys.
//   Put*  stores a value under a key (replacing any value held there).
//   Get*  reads it back; a missing key gives the type's default (null, 0, false).
//         GetText and GetUtfString both read text. GetInt reads an int, or a long that fits an int;
//         GetLong reads a long or an int. A value of another type throws InvalidCastException.
//   ToJson gives a JSON object of the keys in the order they were first put; nested objects are
//         written as objects. Values the game server stand-in keeps only for ToJson (numbers with a
//         fraction, nulls, arrays) are written back as they came.
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sfs2X.Entities.Data
{
    public interface ISFSObject
    {
        void PutText(string key, string value);
        void PutInt(string key, int value);
        void PutLong(string key, long value);
        void PutBool(string key, bool value);
        void PutSFSObject(string key, ISFSObject value);
        string GetText(string key);
        string GetUtfString(string key);
        int GetInt(string key);
        long GetLong(string key);
        bool GetBool(string key);
        ISFSObject GetSFSObject(string key);
        bool ContainsKey(string key);
        string[] GetKeys();
        string ToJson();
    }

    public class SFSObject : ISFSObject
    {
        private readonly OrderedDictionary<string, object> values = new OrderedDictionary<string, object>();

        public void PutText(string key, string value)
        {
            Put(key, value);
        }

        public void PutInt(string key, int value)
        {
            Put(key, value);
        }

        public void PutLong(string key, long value)
        {
            Put(key, value);
        }

        public void PutBool(string key, bool value)
        {
            Put(key, value);
        }

        public void PutSFSObject(string key, ISFSObject value)
        {
            Put(key, value);
        }

        public string GetText(string key)
        {
            return Get<string>(key, "text");
        }

        public string GetUtfString(string key)
        {
            return Get<string>(key, "text");
        }

        public int GetInt(string key)
        {
            object value = Find(key);
            if (value == null)
            {
                return 0;
            }
            if (value is int i)
            {
                return i;
            }
            if (value is long l && l >= int.MinValue && l <= int.MaxValue)
            {
                return (int)l;
            }
            throw WrongType(key, "int", value);
        }

        public long GetLong(string key)
        {
            object value = Find(key);
            if (value == null)
            {
                return 0L;
            }
            if (value is long l)
            {
                return l;
            }
            if (value is int i)
            {
                return i;
            }
            throw WrongType(key, "long", value);
        }

        public bool GetBool(string key)
        {
            object value = Find(key);
            if (value == null)
            {
                return false;
            }
            if (value is bool b)
            {
                return b;
            }
            throw WrongType(key, "bool", value);
        }

        public ISFSObject GetSFSObject(string key)
        {
            return Get<ISFSObject>(key, "object");
        }

        public bool ContainsKey(string key)
        {
            return values.ContainsKey(key);
        }

        public string[] GetKeys()
        {
            string[] keys = new string[values.Count];
            values.Keys.CopyTo(keys, 0);
            return keys;
        }

        public string ToJson()
        {
            return ToJObject(this).ToString(Formatting.None);
        }

        /// <summary>
        /// Stores a value the game server stand-in converted from JSON: text, int, long, bool, SFSObject,
        /// or (read back only by ToJson) a double, null or a list of such values.
        /// </summary>
        internal void PutValue(string key, object value)
        {
            Put(key, value);
        }

        private void Put(string key, object value)
        {
            if (key == null)
            {
                throw new ArgumentNullException(nameof(key));
            }
            values[key] = value;
        }

        private object Find(string key)
        {
            object value;
            values.TryGetValue(key, out value);
            return value;
        }

        private T Get<T>(string key, string typeName) where T : class
        {
            object value = Find(key);
            if (value == null)
            {
                return null;
            }
            T typed = value as T;
            if (typed == null)
            {
                throw WrongType(key, typeName, value);
            }
            return typed;
        }

        private static InvalidCastException WrongType(string key, string wanted, object value)
        {
            return new InvalidCastException("SFSObject key '" + key + "' holds a " + value.GetType().Name + ", not a " + wanted);
        }

        private static JObject ToJObject(ISFSObject obj)
        {
            JObject result = new JObject();
            SFSObject sfs = obj as SFSObject;
            if (sfs == null)
            {
                return JObject.Parse(obj.ToJson());
            }
            foreach (KeyValuePair<string, object> pair in sfs.values)
            {
                result[pair.Key] = ToToken(pair.Value);
            }
            return result;
        }

        private static JToken ToToken(object value)
        {
            if (value == null)
            {
                return JValue.CreateNull();
            }
            if (value is ISFSObject nested)
            {
                return ToJObject(nested);
            }
            if (value is IList list)
            {
                JArray array = new JArray();
                foreach (object item in list)
                {
                    array.Add(ToToken(item));
                }
                return array;
            }
            return new JValue(value);
        }
    }
}
