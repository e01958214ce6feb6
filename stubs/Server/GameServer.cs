// Stand-in for the game's server (the server is not rebuilt): a plain in-process stand-in that the
// SmartFox client stand-in (Sfs2X.SmartFox) reaches instead of a socket.
//
// API:
//   static string RepliesFolder { get; set; }   folder of stored replies, one JSON object per code in
//                                                "<code>.json" (read at each request, so files may change).
//   static void Push(string code, SFSObject data)   sends a message of that code to the connected client,
//   static void Push(string code, string json)      as the server's own messages ("a", "O", "Q", "kick")
//                                                   arrive: EXTENSION_RESPONSE with cmd = code. Throws
//                                                   InvalidOperationException when no client is connected.
//   static string UserName, Password { get; }       user name and password of the latest successful
//                                                   login.
//   static void DropConnection()                    drops the connected client: CONNECTION_LOST with
//                                                   reason "unknown". Does nothing when none is connected.
//   static List<KeyValuePair<string, ISFSObject>> Received   every extension request answered, oldest
//                                                   first: its code and parameters.
// Behaviour:
//   Connect succeeds only for "127.0.0.1", "localhost" or "::1"; the last client that connected is the
//   current connection that Push and DropConnection reach.
//   Login succeeds (LOGIN) in a named zone, an empty user name as a guest; without a zone it gives
//   LOGIN_ERROR with an "errorMessage".
//   An extension request gets the reply stored for its code, whatever the request's parameters and
//   whether or not the client logged in. A code with no reply file (or no RepliesFolder) gets an error
//   reply holding only "e" (text): "No reply for code X"; a reply file that is not a JSON object gives
//   "Bad reply for code X: ...". The network manager treats a reply holding "e" as an error.
//   JSON to SFSObject: object keys become keys; a string stays text; a whole number becomes an int, or a
//   long when it does not fit an int; another number is kept as a double; a bool stays a bool; an object
//   becomes a nested SFSObject; null is kept as null; an array is kept (converted the same way) for
//   ToJson only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

namespace Server
{
    public static class GameServer
    {
        private static readonly object gate = new object();
        private static SmartFox current;

        public static string RepliesFolder { get; set; }

        public static string UserName { get; private set; }

        public static string Password { get; private set; }

        public static readonly List<KeyValuePair<string, ISFSObject>> Received = new List<KeyValuePair<string, ISFSObject>>();

        public static void Push(string code, SFSObject data)
        {
            if (code == null)
            {
                throw new ArgumentNullException(nameof(code));
            }

            SmartFox client;
            lock (gate)
            {
                client = current;
            }
            if (client == null || !client.IsConnected)
            {
                throw new InvalidOperationException("No client is connected to the game server stand-in.");
            }
            Reply(client, code, data ?? new SFSObject());
        }

        public static void Push(string code, string json)
        {
            Push(code, ObjectFromJson(json));
        }

        public static void DropConnection()
        {
            SmartFox client;
            lock (gate)
            {
                client = current;
                current = null;
            }
            if (client != null && client.IsConnected)
            {
                client.Lose("unknown");
            }
        }

        internal static bool Accept(SmartFox client, string host, int port)
        {
            bool local = string.Equals(host, "127.0.0.1", StringComparison.Ordinal)
                || string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, "::1", StringComparison.Ordinal);
            if (local)
            {
                lock (gate)
                {
                    current = client;
                }
            }
            return local;
        }

        internal static void Release(SmartFox client)
        {
            lock (gate)
            {
                if (current == client)
                {
                    current = null;
                }
            }
        }

        internal static void Login(SmartFox client, string userName, string password, string zoneName)
        {
            if (string.IsNullOrEmpty(zoneName))
            {
                client.Deliver(SFSEvent.LOGIN_ERROR, "errorMessage", "No zone named");
            }
            else
            {
                UserName = userName;
                Password = password;
                client.Deliver(SFSEvent.LOGIN, null, null);
            }
        }

        internal static void Answer(SmartFox client, string code, ISFSObject parameters)
        {
            lock (gate)
            {
                Received.Add(new KeyValuePair<string, ISFSObject>(code, parameters));
            }
            Reply(client, code, StoredReply(code));
        }

        private static void Reply(SmartFox client, string code, SFSObject data)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("cmd", code);
            parameters.Add("params", data);
            client.Deliver(new BaseEvent(SFSEvent.EXTENSION_RESPONSE, parameters));
        }

        private static SFSObject StoredReply(string code)
        {
            string folder = RepliesFolder;
            string path = string.IsNullOrEmpty(folder) || string.IsNullOrEmpty(code) ? null : Path.Combine(folder, code + ".json");
            if (path == null || !File.Exists(path))
            {
                return ErrorReply("No reply for code " + code);
            }

            try
            {
                return ObjectFromJson(File.ReadAllText(path));
            }
            catch (Exception e) when (e is JsonException || e is FormatException || e is IOException)
            {
                return ErrorReply("Bad reply for code " + code + ": " + e.Message);
            }
        }

        private static SFSObject ErrorReply(string message)
        {
            SFSObject error = new SFSObject();
            error.PutText("e", message);
            return error;
        }

        private static SFSObject ObjectFromJson(string json)
        {
            if (json == null)
            {
                throw new ArgumentNullException(nameof(json));
            }

            JToken token;
            using (JsonTextReader reader = new JsonTextReader(new StringReader(json)))
            {
                // Date-like strings stay text.
                reader.DateParseHandling = DateParseHandling.None;
                token = JToken.ReadFrom(reader);
            }

            JObject obj = token as JObject;
            if (obj == null)
            {
                throw new FormatException("a reply must be a JSON object, not " + token.Type);
            }
            return ToSFSObject(obj);
        }

        private static SFSObject ToSFSObject(JObject obj)
        {
            SFSObject result = new SFSObject();
            foreach (JProperty property in obj.Properties())
            {
                result.PutValue(property.Name, ToValue(property.Value, property.Name));
            }
            return result;
        }

        private static object ToValue(JToken token, string key)
        {
            switch (token.Type)
            {
                case JTokenType.String:
                    return (string)token;
                case JTokenType.Boolean:
                    return (bool)token;
                case JTokenType.Integer:
                    object number = ((JValue)token).Value;
                    if (number is BigInteger)
                    {
                        throw new FormatException("the number under \"" + key + "\" does not fit a long");
                    }
                    long l = Convert.ToInt64(number);
                    if (l >= int.MinValue && l <= int.MaxValue)
                    {
                        return (int)l;
                    }
                    return l;
                case JTokenType.Float:
                    return (double)token;
                case JTokenType.Null:
                    return null;
                case JTokenType.Object:
                    return ToSFSObject((JObject)token);
                case JTokenType.Array:
                    List<object> list = new List<object>();
                    foreach (JToken item in (JArray)token)
                    {
                        list.Add(ToValue(item, key));
                    }
                    return list;
                default:
                    throw new FormatException("unsupported JSON value under \"" + key + "\"");
            }
        }
    }
}
