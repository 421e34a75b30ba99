// Replaces AsterNET for this program, written from its calls: the AMI client connection.
// Logs in over TCP, matches responses to actions by ActionID, raises typed events off the
// socket-reader thread, pings the server and reconnects while KeepAlive is set.
namespace AsterNET.Manager
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Security.Authentication;
    using System.Text;
    using System.Threading;
    using AsterNET.Manager.Action;
    using AsterNET.Manager.Event;
    using AsterNET.Manager.Response;

    public class ManagerConnection
    {
        // Joins the variables of an OriginateAction into its one Variable header.
        public char[] VAR_DELIMITER = { ',' };

        public int DefaultEventTimeout { get; set; } = 5000;
        public int DefaultResponseTimeout { get; set; } = 2000;
        public bool FireAllEvents { get; set; } = true;
        public bool KeepAlive { get; set; } = true;
        public bool KeepAliveAfterAuthenticationFailure { get; set; }
        public int PingInterval { get; set; } = 1000;
        public int ReconnectIntervalFast { get; set; } = 1000;
        public int ReconnectIntervalMax { get; set; } = 5000;
        public int ReconnectRetryFast { get; set; } = 5;
        public int ReconnectRetryMax { get; set; } = 10;
        public int SleepTime { get; set; } = 50;
        // Raise events on a dispatch thread, in order, so that handlers may call SendAction.
        public bool UseASyncEvents { get; set; }

        public string Hostname { get; }
        public int Port { get; }
        public string Username { get; }
        public string Password { get; }
        // The manager protocol version from the greeting and the version CoreSettings reports.
        public string Version { get; private set; } = "";
        public string AsteriskVersion { get; private set; } = "";

        public event EventHandler<ConnectionStateEvent> ConnectionState;
        public event EventHandler<OriginateResponseEvent> OriginateResponse;
        public event EventHandler<NewStateEvent> NewState;
        public event EventHandler<DBGetResponseEvent> DBGetResponse;
        public event EventHandler<HangupEvent> Hangup;
        public event EventHandler<DialEvent> Dial;
        public event EventHandler<ExtensionStatusEvent> ExtensionStatus;
        public event EventHandler<ManagerEvent> UnhandledEvent;

        private readonly object sync = new object();
        private readonly object writeLock = new object();
        private readonly ConcurrentDictionary<string, Pending> pending = new ConcurrentDictionary<string, Pending>();
        private readonly Queue<ManagerEvent> eventQueue = new Queue<ManagerEvent>();
        private bool draining;
        private TcpClient client;
        private volatile NetworkStream stream;
        private volatile bool connected;
        // Set by Logoff; ends the ping and reconnect threads of the login that created it.
        private ManualResetEvent stop = new ManualResetEvent(false);
        private int lastId;

        private class Pending
        {
            public ManagerResponse Response;
            public bool Answered;
            public readonly ManualResetEventSlim Done = new ManualResetEventSlim();
        }

        private class Message
        {
            public readonly List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
            public readonly List<string> Output = new List<string>();

            public string Get(string key)
            {
                return Headers.LastOrDefault(h => string.Equals(h.Key, key, StringComparison.OrdinalIgnoreCase)).Value;
            }

            public void Add(string line)
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    Headers.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
                }
            }
        }

        public ManagerConnection(string hostname, int port, string username, string password)
        {
            Hostname = hostname;
            Port = port;
            Username = username;
            Password = password;
        }

        public bool IsConnected()
        {
            return connected;
        }

        // Throws when the server can't be reached or refuses the login.
        public void Login()
        {
            stop = new ManualResetEvent(false);
            Open(stop);
        }

        public void Logoff()
        {
            stop.Set();
            TcpClient c;
            lock (sync)
            {
                c = client;
            }
            if (connected)
            {
                try
                {
                    Send("Logoff", null, new List<KeyValuePair<string, string>>(), new ManagerResponse(), DefaultResponseTimeout, true);
                }
                catch (Exception)
                {
                }
            }
            Drop(c);
        }

        // Sends the action and waits up to timeout ms for its response; throws on timeout.
        public ManagerResponse SendAction(ManagerAction action, int timeout)
        {
            return Send(action, timeout, true);
        }

        // Sends the action without waiting for its response.
        public ManagerResponse SendAction(ManagerAction action)
        {
            // In this stub the call gives null as soon as the action is written. AsterNET's
            // SendAction without a timeout instead waits up to DefaultResponseTimeout and returns
            // the response.
            return Send(action, 0, false);
        }

        private ManagerResponse Send(ManagerAction action, int timeout, bool wait)
        {
            var headers = new List<KeyValuePair<string, string>>();
            foreach (PropertyInfo p in action.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (p.Name == "Action" || p.Name == "ActionId" || !p.CanRead || p.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object value = p.GetValue(action, null);
                if (value != null)
                {
                    headers.Add(new KeyValuePair<string, string>(p.Name, value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
            }
            if (action is OriginateAction originate && originate.variables.Count > 0)
            {
                headers.Add(new KeyValuePair<string, string>("Variable", string.Join(VAR_DELIMITER[0].ToString(), originate.variables.Select(v => v.Key + "=" + v.Value))));
            }
            ManagerResponse response = action is CommandAction ? new CommandResponse() : action is ExtensionStateAction ? new ExtensionStateResponse() : new ManagerResponse();
            return Send(action.Action, action.ActionId, headers, response, timeout, wait);
        }

        private ManagerResponse Send(string name, string callerId, List<KeyValuePair<string, string>> headers, ManagerResponse response, int timeout, bool wait)
        {
            NetworkStream s = stream;
            if (s == null)
            {
                throw new InvalidOperationException("Not connected to " + Hostname + ":" + Port);
            }
            string id = NewId(callerId);
            var p = new Pending { Response = response };
            if (wait)
            {
                pending[id] = p;
            }
            try
            {
                Write(s, name, id, headers);
                if (!wait)
                {
                    return null;
                }
                if (!p.Done.Wait(timeout))
                {
                    throw new TimeoutException("No response to " + name + " within " + timeout + " ms");
                }
                if (!p.Answered)
                {
                    throw new IOException("Connection lost before the response to " + name);
                }
                return response;
            }
            finally
            {
                pending.TryRemove(id, out _);
            }
        }

        // The connection's own number goes in front of the caller's ActionId, so that equal
        // ids from the caller still get their own responses.
        private string NewId(string callerId)
        {
            string id = Interlocked.Increment(ref lastId).ToString(CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(callerId) ? id : id + "#" + callerId;
        }

        private void Write(NetworkStream s, string name, string id, List<KeyValuePair<string, string>> headers)
        {
            var text = new StringBuilder();
            text.Append("Action: ").Append(name).Append("\r\nActionID: ").Append(id).Append("\r\n");
            foreach (var header in headers)
            {
                text.Append(header.Key).Append(": ").Append(header.Value).Append("\r\n");
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text.Append("\r\n").ToString());
            lock (writeLock)
            {
                s.Write(bytes, 0, bytes.Length);
            }
        }

        // Connects, reads the greeting and logs in on the calling thread, then starts the reader
        // (and the ping while KeepAlive is set) and raises ConnectionState.
        private void Open(ManualResetEvent stopHandle)
        {
            var c = new TcpClient();
            try
            {
                c.Connect(Hostname, Port);
                c.ReceiveTimeout = DefaultResponseTimeout;
                NetworkStream s = c.GetStream();
                var reader = new StreamReader(s, new UTF8Encoding(false));
                string greeting = reader.ReadLine();
                if (greeting == null)
                {
                    throw new IOException("Connection closed by " + Hostname + ":" + Port + " before its greeting");
                }
                Version = greeting.Substring(greeting.IndexOf('/') + 1).Trim();
                lock (sync)
                {
                    client = c;
                }

                // Events read while waiting for these two responses are raised after
                // ConnectionState.
                var early = new List<Message>();
                Message login = Request(s, reader, "Login", early, "Username", Username, "Secret", Password);
                if (!string.Equals(login.Get("Response"), "Success", StringComparison.OrdinalIgnoreCase))
                {
                    throw new AuthenticationException("Login to " + Hostname + ":" + Port + " failed: " + login.Get("Message"));
                }
                Message settings = Request(s, reader, "CoreSettings", early);
                AsteriskVersion = settings.Get("AsteriskVersion") ?? "";
                c.ReceiveTimeout = 0;

                lock (sync)
                {
                    if (client != c || stopHandle.WaitOne(0))
                    {
                        throw new IOException("Connection to " + Hostname + ":" + Port + " closed during the login");
                    }
                    stream = s;
                    connected = true;
                }
                new Thread(() => ReadLoop(c, reader)) { IsBackground = true, Name = "AMI reader" }.Start();
                if (KeepAlive)
                {
                    new Thread(() => PingLoop(c, stopHandle)) { IsBackground = true, Name = "AMI ping" }.Start();
                }
                Raise(new ConnectionStateEvent());
                foreach (Message m in early)
                {
                    Handle(m);
                }
            }
            catch (Exception)
            {
                lock (sync)
                {
                    if (client == c)
                    {
                        client = null;
                    }
                }
                c.Close();
                throw;
            }
        }

        private Message Request(NetworkStream s, StreamReader reader, string name, List<Message> early, params string[] headerPairs)
        {
            var headers = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < headerPairs.Length; i += 2)
            {
                headers.Add(new KeyValuePair<string, string>(headerPairs[i], headerPairs[i + 1]));
            }
            string id = NewId(null);
            Write(s, name, id, headers);
            while (true)
            {
                Message m = ReadMessage(reader);
                if (m == null)
                {
                    throw new IOException("Connection closed by " + Hostname + ":" + Port + " during " + name);
                }
                if (m.Get("Event") != null)
                {
                    early.Add(m);
                }
                else if (m.Get("ActionID") == id)
                {
                    return m;
                }
            }
        }

        private void ReadLoop(TcpClient c, StreamReader reader)
        {
            try
            {
                Message m;
                while ((m = ReadMessage(reader)) != null)
                {
                    Handle(m);
                }
            }
            catch (Exception)
            {
            }
            Drop(c);
        }

        private void PingLoop(TcpClient c, ManualResetEvent stopHandle)
        {
            while (!stopHandle.WaitOne(PingInterval))
            {
                lock (sync)
                {
                    if (client != c)
                    {
                        return;
                    }
                }
                try
                {
                    Send("Ping", null, new List<KeyValuePair<string, string>>(), new ManagerResponse(), DefaultResponseTimeout, true);
                }
                catch (Exception)
                {
                    Drop(c);
                    return;
                }
            }
        }

        // Closes the link of one login; when it was up, fails the waiting actions, raises
        // ConnectionState and, unless Logoff was called, reconnects while KeepAlive is set.
        private void Drop(TcpClient c)
        {
            bool wasConnected;
            lock (sync)
            {
                if (c == null || client != c)
                {
                    return;
                }
                client = null;
                stream = null;
                wasConnected = connected;
                connected = false;
            }
            c.Close();
            foreach (Pending p in pending.Values)
            {
                p.Done.Set();
            }
            if (wasConnected)
            {
                Raise(new ConnectionStateEvent());
            }
            ManualResetEvent stopHandle = stop;
            if (wasConnected && KeepAlive && !stopHandle.WaitOne(0))
            {
                new Thread(() => Reconnect(stopHandle)) { IsBackground = true, Name = "AMI reconnect" }.Start();
            }
        }

        // ReconnectRetryFast tries ReconnectIntervalFast apart, then ReconnectRetryMax tries
        // ReconnectIntervalMax apart.
        private void Reconnect(ManualResetEvent stopHandle)
        {
            for (int i = 0; i < ReconnectRetryFast + ReconnectRetryMax; i++)
            {
                if (stopHandle.WaitOne(i < ReconnectRetryFast ? ReconnectIntervalFast : ReconnectIntervalMax))
                {
                    return;
                }
                try
                {
                    Open(stopHandle);
                    return;
                }
                catch (AuthenticationException)
                {
                    if (!KeepAliveAfterAuthenticationFailure)
                    {
                        return;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        // Reads one message: "Key: Value" lines up to an empty line. After "Response: Follows"
        // the raw output lines up to "--END COMMAND--" go to Output, as do "Output:" headers.
        private static Message ReadMessage(TextReader reader)
        {
            var m = new Message();
            bool follows = false;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (follows)
                {
                    int end = line.IndexOf("--END COMMAND--", StringComparison.Ordinal);
                    if (end >= 0)
                    {
                        if (end > 0)
                        {
                            m.Output.Add(line.Substring(0, end));
                        }
                        follows = false;
                    }
                    else if (m.Output.Count == 0 && (line.StartsWith("ActionID:", StringComparison.OrdinalIgnoreCase) || line.StartsWith("Privilege:", StringComparison.OrdinalIgnoreCase)))
                    {
                        m.Add(line);
                    }
                    else
                    {
                        m.Output.Add(line);
                    }
                }
                else if (line.Length == 0)
                {
                    if (m.Headers.Count > 0)
                    {
                        return m;
                    }
                }
                else if (line.StartsWith("Output:", StringComparison.OrdinalIgnoreCase))
                {
                    m.Output.Add(line.Length > 7 && line[7] == ' ' ? line.Substring(8) : line.Substring(7));
                }
                else
                {
                    m.Add(line);
                    follows = string.Equals(line.Replace(" ", ""), "Response:Follows", StringComparison.OrdinalIgnoreCase);
                }
            }
            return null;
        }

        private void Handle(Message m)
        {
            string eventName = m.Get("Event");
            if (eventName != null)
            {
                ManagerEvent e;
                switch (eventName.ToLowerInvariant())
                {
                    case "dial": e = new DialEvent(); break;
                    case "newstate": e = new NewStateEvent(); break;
                    case "hangup": e = new HangupEvent(); break;
                    case "extensionstatus": e = new ExtensionStatusEvent(); break;
                    case "originateresponse": e = new OriginateResponseEvent(); break;
                    case "dbgetresponse": e = new DBGetResponseEvent(); break;
                    default: e = new UnknownEvent(); break;
                }
                e.Attributes = Fill(e, m);
                if (e is OriginateResponseEvent ore && ore.ActionId != null && ore.ActionId.IndexOf('#') >= 0)
                {
                    int mark = ore.ActionId.IndexOf('#');
                    ore.InternalActionId = ore.ActionId.Substring(0, mark);
                    ore.ActionId = ore.ActionId.Substring(mark + 1);
                }
                Raise(e);
            }
            else if (m.Get("ActionID") != null && pending.TryGetValue(m.Get("ActionID"), out Pending p))
            {
                p.Response.Attributes = Fill(p.Response, m);
                if (p.Response is CommandResponse command)
                {
                    command.Result = m.Output;
                }
                p.Answered = true;
                p.Done.Set();
            }
        }

        // Sets each public property named like a header, without regard to case, and returns all
        // headers keyed by their lower-cased names.
        private static Dictionary<string, string> Fill(object target, Message m)
        {
            var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var header in m.Headers)
            {
                attributes[header.Key.ToLowerInvariant()] = header.Value;
                PropertyInfo p = target.GetType().GetProperty(header.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (p != null && p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType.IsPrimitive))
                {
                    try
                    {
                        p.SetValue(target, Convert.ChangeType(header.Value, p.PropertyType, CultureInfo.InvariantCulture), null);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return attributes;
        }

        private void Raise(ManagerEvent e)
        {
            e.Source = this;
            e.DateReceived = DateTime.Now;
            if (!UseASyncEvents)
            {
                Fire(e);
                return;
            }
            lock (eventQueue)
            {
                eventQueue.Enqueue(e);
                if (draining)
                {
                    return;
                }
                draining = true;
            }
            ThreadPool.QueueUserWorkItem(_ => Drain());
        }

        // One drain at a time, so events reach the handlers in the order they were read.
        private void Drain()
        {
            while (true)
            {
                ManagerEvent e;
                lock (eventQueue)
                {
                    if (eventQueue.Count == 0)
                    {
                        draining = false;
                        return;
                    }
                    e = eventQueue.Dequeue();
                }
                Fire(e);
            }
        }

        private void Fire(ManagerEvent e)
        {
            try
            {
                switch (e)
                {
                    case ConnectionStateEvent x: ConnectionState?.Invoke(this, x); break;
                    case OriginateResponseEvent x: OriginateResponse?.Invoke(this, x); break;
                    case NewStateEvent x: NewState?.Invoke(this, x); break;
                    case DBGetResponseEvent x: DBGetResponse?.Invoke(this, x); break;
                    case HangupEvent x: Hangup?.Invoke(this, x); break;
                    case DialEvent x: Dial?.Invoke(this, x); break;
                    case ExtensionStatusEvent x: ExtensionStatus?.Invoke(this, x); break;
                    default: UnhandledEvent?.Invoke(this, e); break;
                }
            }
            catch (Exception)
            {
                // A handler's exception must not end the reader or the dispatch.
            }
        }
    }
}
