// Stand-in for the SmartFox client's connection object Sfs2X.SmartFox (the vendor client is not rebuilt):
// no sockets; it talks to the in-process game server stand-in (Server.GameServer) and queues the
// events that come back until the game calls ProcessEvents.
//
// API:
//   new SmartFox()
//   bool IsConnected                       true from Connect's success until Disconnect or a lost connection.
//   void Connect(string host, int port)    reaches Server.GameServer; only "127.0.0.1", "localhost" or "::1"
//                                          connect (the port is not checked). Queues CONNECTION with
//                                          Params["success"] (bool). Throws InvalidOperationException when
//                                          already connected.
//   void Send(IRequest request)            a request sent while not connected is dropped.
//       Send(new LoginRequest(string userName, string password, string zoneName))
//                                          queues LOGIN in a named zone (an empty user name is a guest), otherwise LOGIN_ERROR
//                                          with Params["errorMessage"] (string).
//       Send(new ExtensionRequest(string cmd, ISFSObject parameters))
//                                          queues EXTENSION_RESPONSE with Params["cmd"] (string) and
//                                          Params["params"] (SFSObject): the reply stored for cmd, or
//                                          an error reply holding only "e" (text, e.g. "No reply for code X").
//                                          The network manager treats a reply holding "e" as an error.
//   void Disconnect()                      closes the connection; queues CONNECTION_LOST with
//                                          Params["reason"] = "manual". Does nothing when not connected.
//   void ProcessEvents()                   delivers the events queued so far, in the order they came, to the
//                                          listeners of their type; events queued meanwhile wait for the
//                                          next call.
//   void AddEventListener(string type, EventListenerDelegate listener)   type: a Sfs2X.Core.SFSEvent name.
//   void RemoveAllEventListeners()
// Events the server pushes (Server.GameServer.Push) arrive as EXTENSION_RESPONSE; a connection the
// server drops (Server.GameServer.DropConnection) gives CONNECTION_LOST with Params["reason"] = "unknown".
using System;
using System.Collections.Generic;
using Server;
using Sfs2X.Core;
using Sfs2X.Requests;

namespace Sfs2X
{
    public class SmartFox
    {
        private readonly object gate = new object();
        private readonly Queue<BaseEvent> events = new Queue<BaseEvent>();
        private readonly Dictionary<string, List<EventListenerDelegate>> listeners = new Dictionary<string, List<EventListenerDelegate>>();
        private bool connected;

        public bool IsConnected
        {
            get
            {
                lock (gate)
                {
                    return connected;
                }
            }
        }

        public void Connect(string host, int port)
        {
            if (IsConnected)
            {
                throw new InvalidOperationException("Already connected; call Disconnect first.");
            }

            bool success = GameServer.Accept(this, host, port);
            lock (gate)
            {
                connected = success;
            }
            Deliver(SFSEvent.CONNECTION, "success", success);
        }

        public void Send(IRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            if (!IsConnected)
            {
                return;
            }

            if (request is LoginRequest login)
            {
                GameServer.Login(this, login.UserName, login.Password, login.ZoneName);
            }
            else if (request is ExtensionRequest extension)
            {
                GameServer.Answer(this, extension.Command, extension.Parameters);
            }
            else
            {
                throw new ArgumentException("Unknown request type " + request.GetType().Name, nameof(request));
            }
        }

        public void Disconnect()
        {
            if (!IsConnected)
            {
                return;
            }
            GameServer.Release(this);
            Lose("manual");
        }

        public void ProcessEvents()
        {
            int count;
            lock (gate)
            {
                count = events.Count;
            }

            // Only the events already queued are delivered; one taken at a time, so an exception in a
            // listener leaves the rest queued.
            for (int i = 0; i < count; i++)
            {
                BaseEvent evt;
                EventListenerDelegate[] targets;
                lock (gate)
                {
                    if (events.Count == 0)
                    {
                        return;
                    }
                    evt = events.Dequeue();
                    List<EventListenerDelegate> list;
                    targets = listeners.TryGetValue(evt.Type, out list) ? list.ToArray() : new EventListenerDelegate[0];
                }

                foreach (EventListenerDelegate target in targets)
                {
                    target(evt);
                }
            }
        }

        public void AddEventListener(string type, EventListenerDelegate listener)
        {
            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }
            if (listener == null)
            {
                throw new ArgumentNullException(nameof(listener));
            }

            lock (gate)
            {
                List<EventListenerDelegate> list;
                if (!listeners.TryGetValue(type, out list))
                {
                    list = new List<EventListenerDelegate>();
                    listeners.Add(type, list);
                }
                list.Add(listener);
            }
        }

        public void RemoveAllEventListeners()
        {
            lock (gate)
            {
                listeners.Clear();
            }
        }

        /// <summary>
        /// Queues an event with one named value (used by the game server stand-in).
        /// </summary>
        internal void Deliver(string type, string key, object value)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            if (key != null)
            {
                parameters.Add(key, value);
            }
            Deliver(new BaseEvent(type, parameters));
        }

        internal void Deliver(BaseEvent evt)
        {
            lock (gate)
            {
                events.Enqueue(evt);
            }
        }

        /// <summary>
        /// Marks the connection closed and queues CONNECTION_LOST with the reason.
        /// </summary>
        internal void Lose(string reason)
        {
            lock (gate)
            {
                connected = false;
            }
            Deliver(SFSEvent.CONNECTION_LOST, "reason", reason);
        }
    }
}
