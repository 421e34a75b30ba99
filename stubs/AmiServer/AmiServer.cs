// Stand-in for Asterisk's manager interface (AMI, TCP) on 127.0.0.1: no Asterisk runs on these machines,
// so BRIRINEX, its tests and the README's start command talk to this small PBX instead. It keeps its own
// extensions, channels, channel variables and presence, answers every action from that state and raises
// the events a PBX would (Dial SubEvent Begin, Newstate, Hangup, ExtensionStatus, OriginateResponse,
// PresenceStateChange) to every logged-in client.
//
// Command line:  mono AmiServer.exe [port [user [secret [extension ...]]]]
//   defaults 5038 admin secret 201 202 203; port 0 takes a free port. Once it listens it prints
//   "Listening on 127.0.0.1:<port>". Every extension starts idle (status 0) with presence "available".
// Standard input plays the other side of the PBX (end of input does not stop the server; killing it does):
//   ring <ext> <number> [<name>]   incoming call from <number> to <ext> (Dial Begin, Newstate Ringing)
//   answer <ext>                   answers the ringing legs of <ext>'s calls (its phone, or the far end it dialed)
//   hangup <ext>                   hangs up <ext>'s calls, both legs
//   presence <ext> <state>         sets the presence (available, away, dnd, xa, unavailable, chat, ...)
// Channels are named <tech>/<ext>-0000000N and <tech>/trunk-0000000N (N in hex); uniqueids are <start epoch>.<N>.
// Extension status: 0 idle, 1 in use, 8 ringing, 9 ringing while in use; -1 for an unknown extension.
// Originate rings the caller's own channel for a second, answers it, then dials Exten on a trunk leg;
// "hangup <ext>" while it rings makes the originate fail. Actions other than Login/Logoff need a login.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace AmiServer
{
    class Chan
    {
        public string Name, Uid, Ext, Num, CidName, ConNum, ConName, Location, App;
        public int State;
        public Chan Peer;
        public Dictionary<string, string> Vars = new Dictionary<string, string>();
    }

    class Client
    {
        public int Id;
        public TcpClient Tcp;
        public StreamWriter Out;
        public bool LoggedIn;

        public void Send(string text)
        {
            lock (this)
            {
                try { Out.Write(text); Out.Flush(); }
                catch (Exception) { Tcp.Close(); }
            }
        }
    }

    static class Program
    {
        const string Context = "from-internal";
        const int RingTime = 1000;
        static readonly string[] StateDesc = { "Down", "Rsrvd", "OffHook", "Dialing", "Ring", "Ringing", "Up", "Busy" };
        static readonly object Pbx = new object(), Output = new object();
        static readonly List<Client> Clients = new List<Client>();
        static readonly List<Chan> Channels = new List<Chan>();
        static readonly List<string> Exts = new List<string>();
        static readonly Dictionary<string, string> Presence = new Dictionary<string, string>();
        static readonly Dictionary<string, int> Reported = new Dictionary<string, int>();
        static readonly long Epoch = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
        static string User = "admin", Secret = "secret";
        static int Counter, ClientCounter;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5038;
            if (args.Length > 1) User = args[1];
            if (args.Length > 2) Secret = args[2];
            Exts.AddRange(args.Length > 3 ? args.Skip(3) : new[] { "201", "202", "203" });
            foreach (var e in Exts) { Presence[e] = "available"; Reported[e] = 0; }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var tcp = listener.AcceptTcpClient();
                    var c = new Client { Id = Interlocked.Increment(ref ClientCounter), Tcp = tcp, Out = new StreamWriter(tcp.GetStream(), new UTF8Encoding(false)) };
                    lock (Clients) Clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
            Print("Listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + " (user " + User + ", extensions " + string.Join(" ", Exts) + ")");

            const string usage = "usage: ring <ext> <number> [<name>] | answer <ext> | hangup <ext> | presence <ext> <state>";
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                var w = line.Split(new[] { ' ', '\t' }, 4, StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0) continue;
                string cmd = w[0].ToLowerInvariant(), ext = w.Length > 1 ? w[1] : "";
                lock (Pbx)
                {
                    var legs = Channels.Where(ch => ch.Ext == ext).ToList();
                    if (!new[] { "ring", "answer", "hangup", "presence" }.Contains(cmd) || (cmd == "ring" || cmd == "presence") && w.Length < 3) Print(usage);
                    else if (!Presence.ContainsKey(ext)) Print("unknown extension '" + ext + "'");
                    else if (cmd == "ring")
                    {
                        var trunk = NewChan("SIP/trunk", null, w[2], w.Length > 3 ? w[3].Trim() : w[2], ext, "Ext" + ext, ext + "@from-trunk:1", "Dial(SIP/" + ext + ")");
                        var own = NewChan("SIP/" + ext, ext, ext, "Ext" + ext, trunk.Num, trunk.CidName, "(None)", "AppDial((Outgoing Line))");
                        trunk.State = 4;
                        Link(trunk, own);
                        Dial(trunk, own, ext);
                        SetState(own, 5);
                    }
                    else if (cmd == "answer")
                    {
                        var ringing = legs.Concat(legs.Select(ch => ch.Peer)).Where(ch => ch != null && ch.State != 6).ToList();
                        if (ringing.Count == 0) Print("nothing rings on " + ext);
                        foreach (var ch in ringing) SetState(ch, 6);
                    }
                    else if (cmd == "hangup")
                    {
                        if (legs.Count == 0) Print("no calls on " + ext);
                        foreach (var ch in legs) HangupChan(ch);
                    }
                    else
                    {
                        Presence[ext] = w[2];
                        Emit("PresenceStateChange", "Presentity", "CustomPresence:" + ext, "Status", w[2]);
                    }
                    ReportStates();
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }

        static void Print(string line)
        {
            lock (Output) { Console.Out.WriteLine(line); Console.Out.Flush(); }
        }

        // One AMI message from key/value pairs; a pair whose value is null is left out.
        static string Msg(IList<object> kv)
        {
            var sb = new StringBuilder();
            for (int i = 0; i + 1 < kv.Count; i += 2)
                if (kv[i + 1] != null) sb.Append(kv[i]).Append(": ").Append(kv[i + 1]).Append("\r\n");
            return sb.Append("\r\n").ToString();
        }

        static string Show(IEnumerable<object> kv)
        {
            var l = kv.ToList();
            return string.Join("; ", Enumerable.Range(0, l.Count / 2).Where(i => l[2 * i + 1] != null).Select(i => l[2 * i] + "=" + l[2 * i + 1]));
        }

        // Callers hold Pbx, so every client sees the events in the same order.
        static void Emit(string name, params object[] kv)
        {
            Print("event " + name + ": " + Show(kv));
            var text = Msg(new object[] { "Event", name, "Privilege", "call,all" }.Concat(kv).ToList());
            List<Client> to;
            lock (Clients) to = Clients.Where(c => c.LoggedIn).ToList();
            foreach (var c in to) c.Send(text);
        }

        static void Serve(Client c)
        {
            Print("client #" + c.Id + " connected");
            c.Send("Asterisk Call Manager/1.3\r\n");
            var reader = new StreamReader(c.Tcp.GetStream(), new UTF8Encoding(false));
            var msg = new List<KeyValuePair<string, string>>();
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0) msg.Add(new KeyValuePair<string, string>(line.Substring(0, colon).Trim(), line.Substring(colon + 1).Trim()));
                    else if (line.Length == 0 && msg.Count > 0)
                    {
                        var action = msg;
                        msg = new List<KeyValuePair<string, string>>();
                        Handle(c, action);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (Clients) Clients.Remove(c);
            c.Tcp.Close();
            Print("client #" + c.Id + " closed");
        }

        static void Handle(Client c, List<KeyValuePair<string, string>> m)
        {
            string Get(string key) => m.FirstOrDefault(p => p.Key.Equals(key, StringComparison.OrdinalIgnoreCase)).Value;
            string action = Get("Action") ?? "", id = Get("ActionID");
            void Reply(string response, params object[] kv) => c.Send(Msg(new object[] { "Response", response, "ActionID", id }.Concat(kv).ToList()));
            Print("action #" + c.Id + " " + action + ": " + Show(m.Where(p => p.Key.ToLowerInvariant() != "action").SelectMany(p => new object[] { p.Key, p.Value })));

            switch (action.ToLowerInvariant())
            {
                case "login":
                    // Username and Secret are compared as plain text, and the Events and AuthType
                    // fields are ignored, so a logged-in client always gets every event. Asterisk
                    // honours Events, for example Events: off, and also offers challenge login.
                    c.LoggedIn = Get("Username") == User && Get("Secret") == Secret;
                    if (c.LoggedIn) Reply("Success", "Message", "Authentication accepted");
                    else Reply("Error", "Message", "Authentication failed");
                    Print("client #" + c.Id + (c.LoggedIn ? " logged in as " : " failed to log in as ") + Get("Username"));
                    return;
                case "logoff":
                    c.LoggedIn = false;
                    Reply("Goodbye", "Message", "Thanks for all the fish.");
                    c.Tcp.Close();
                    return;
            }
            if (!c.LoggedIn) { Reply("Error", "Message", "Authentication Required"); return; }

            switch (action.ToLowerInvariant())
            {
                case "ping":
                    Reply("Success", "Ping", "Pong", "Timestamp", ((DateTime.UtcNow - new DateTime(1970, 1, 1)).Ticks / 10 / 1e6).ToString("F6", System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "originate":
                    // Synchronous: the answer waits until the caller's own phone has rung and answered.
                    var vars = m.Where(p => p.Key.Equals("Variable", StringComparison.OrdinalIgnoreCase)).SelectMany(p => p.Value.Split(',')).ToList();
                    // Async, Timeout, Priority, Application and Data are ignored. The reply always
                    // comes from a pool thread after the ring time, and this client's session goes
                    // on reading other actions meanwhile. OriginateResponse is raised for every
                    // originate, while Asterisk raises it only for Async ones.
                    ThreadPool.QueueUserWorkItem(_ => Originate(id, Get("Channel") ?? "", Get("Context"), Get("Exten"), Get("CallerID"), vars, Reply));
                    break;
                case "extensionstate":
                {
                    string ext = Get("Exten") ?? "";
                    int status;
                    // Context is echoed but not used for the lookup, so any context finds a
                    // configured extension. Asterisk looks the hint up in the given context.
                    lock (Pbx) status = Presence.ContainsKey(ext) ? StateOf(ext) : -1;
                    Reply("Success", "Message", "Extension Status", "Exten", ext, "Context", Get("Context"), "Hint", status < 0 ? "" : "SIP/" + ext, "Status", status,
                        "StatusText", status == 0 ? "Idle" : status == 1 ? "InUse" : status == 8 ? "Ringing" : status == 9 ? "RingInUse" : "Unknown");
                    break;
                }
                case "presencestate":
                {
                    var provider = Get("Provider") ?? "";
                    string presence;
                    lock (Pbx) if (!Presence.TryGetValue(provider.Substring(provider.IndexOf(':') + 1), out presence)) presence = "not_set";
                    Reply("Success", "Message", "Presence State", "State", presence);
                    break;
                }
                case "getvar":
                {
                    string name = Get("Variable"), value = null;
                    Chan ch;
                    lock (Pbx)
                    {
                        ch = Channels.FirstOrDefault(x => x.Name == Get("Channel"));
                        if (ch != null) ch.Vars.TryGetValue(name ?? "", out value);
                    }
                    if (ch == null) Reply("Error", "Message", "No such channel");
                    else Reply("Success", "Variable", name, "Value", value == "" ? null : value);
                    break;
                }
                case "command":
                {
                    var command = (Get("Command") ?? "").Trim();
                    // Only core show channels is answered here. Asterisk runs any CLI command it
                    // is given.
                    if (!Regex.IsMatch(command, @"^core\s+show\s+channels$", RegexOptions.IgnoreCase)) { Reply("Error", "Message", "No such command '" + command + "'"); break; }
                    var lines = new List<object> { "Message", "Command output follows", "Output", string.Format("{0,-20} {1,-20} {2,-7} {3}", "Channel", "Location", "State", "Application(Data)") };
                    lock (Pbx)
                    {
                        foreach (var ch in Channels) lines.AddRange(new object[] { "Output", string.Format("{0,-20} {1,-20} {2,-7} {3}", ch.Name, ch.Location, StateDesc[ch.State], ch.App) });
                        lines.AddRange(new object[] { "Output", Channels.Count + " active channels", "Output", Channels.Count(ch => ch.Ext != null) + " active calls" });
                    }
                    Reply("Success", lines.ToArray());
                    break;
                }
                case "hangup":
                {
                    // The Cause field is ignored, and every hangup reports cause 16, Normal
                    // Clearing. Asterisk's Hangup action takes an optional Cause.
                    var pattern = Get("Channel") ?? "";
                    bool regex = pattern.Length > 1 && pattern.StartsWith("/") && pattern.EndsWith("/");
                    List<Chan> hit;
                    lock (Pbx)
                    {
                        hit = Channels.Where(ch => regex ? Regex.IsMatch(ch.Name, pattern.Substring(1, pattern.Length - 2)) : ch.Name == pattern).ToList();
                        foreach (var ch in hit) HangupChan(ch);
                        ReportStates();
                    }
                    if (hit.Count == 0) Reply("Error", "Message", "No such channel");
                    else Reply("Success", "Message", "Channel Hungup");
                    break;
                }
                case "queuepause":
                {
                    // The Queue field is ignored, and no paused state is kept or event raised; a
                    // known extension only gets the success text. Asterisk changes the member's
                    // paused state, in the named queue or in all of them, and raises a queue
                    // member event.
                    var member = Regex.Match(Get("Interface") ?? "", @"/([^/@]+)@").Groups[1].Value;
                    bool known;
                    lock (Pbx) known = Presence.ContainsKey(member);
                    bool paused = (Get("Paused") ?? "").ToLowerInvariant() == "true";
                    if (known) Reply("Success", "Message", paused ? "Interface paused successfully" : "Interface unpaused successfully");
                    else Reply("Error", "Message", "Interface not found");
                    break;
                }
                default:
                    Reply("Error", "Message", "Invalid/unknown command");
                    break;
            }
        }

        static void Originate(string id, string channel, string context, string exten, string callerId, List<string> vars, Action<string, object[]> reply)
        {
            int slash = channel.IndexOf('/');
            string tech = slash < 0 ? "SIP" : channel.Substring(0, slash), ext = channel.Substring(slash + 1);
            Chan own = null;
            lock (Pbx)
            {
                if (Presence.ContainsKey(ext))
                {
                    own = NewChan(tech + "/" + ext, ext, ext, "Ext" + ext, exten, callerId ?? exten, exten + "@" + context + ":1", "Dial(" + tech + "/trunk/" + exten + ")");
                    foreach (var v in vars.Where(v => v.IndexOf('=') > 0)) own.Vars[v.Substring(0, v.IndexOf('='))] = v.Substring(v.IndexOf('=') + 1);
                    SetState(own, 5);
                    ReportStates();
                }
            }
            if (own != null) Thread.Sleep(RingTime);
            lock (Pbx)
            {
                if (own == null || !Channels.Contains(own))
                {
                    reply("Error", new object[] { "Message", "Originate failed" });
                    Emit("OriginateResponse", "ActionID", id, "Response", "Failure", "Channel", channel, "Context", context, "Exten", exten, "Reason", own == null ? 0 : 1,
                        "Uniqueid", "<null>", "CallerIDNum", exten, "CallerIDName", callerId);
                    return;
                }
                if (own.State != 6) SetState(own, 6);
                ReportStates();
                reply("Success", new object[] { "Message", "Originate successfully queued" });
                Emit("OriginateResponse", "ActionID", id, "Response", "Success", "Channel", channel, "Context", context, "Exten", exten, "Reason", 4,
                    "Uniqueid", own.Uid, "CallerIDNum", own.ConNum, "CallerIDName", own.ConName);
                var trunk = NewChan(tech + "/trunk", null, exten, "<unknown>", ext, "Ext" + ext, "(None)", "AppDial((Outgoing Line))");
                Link(own, trunk);
                Dial(own, trunk, exten);
                SetState(trunk, 5);
            }
        }

        static Chan NewChan(string prefix, string ext, string num, string name, string conNum, string conName, string location, string app)
        {
            int n = ++Counter;
            var ch = new Chan { Name = prefix + "-" + n.ToString("x8"), Uid = Epoch + "." + n, Ext = ext, Num = num, CidName = name, ConNum = conNum, ConName = conName, Location = location, App = app };
            Channels.Add(ch);
            return ch;
        }

        static void Link(Chan a, Chan b) { a.Peer = b; b.Peer = a; }

        static void Dial(Chan from, Chan to, string dialstring)
        {
            Emit("Dial", "SubEvent", "Begin", "Channel", from.Name, "Destination", to.Name, "CallerIDNum", from.Num, "CallerIDName", from.CidName,
                "ConnectedLineNum", from.ConNum, "ConnectedLineName", from.ConName, "UniqueID", from.Uid, "DestUniqueID", to.Uid, "Dialstring", dialstring);
        }

        static void SetState(Chan ch, int state)
        {
            ch.State = state;
            Emit("Newstate", "Channel", ch.Name, "ChannelState", state, "ChannelStateDesc", StateDesc[state], "CallerIDNum", ch.Num, "CallerIDName", ch.CidName,
                "ConnectedLineNum", ch.ConNum, "ConnectedLineName", ch.ConName, "Uniqueid", ch.Uid);
        }

        // Hangs up a channel and the other leg of its call.
        static void HangupChan(Chan ch)
        {
            if (!Channels.Remove(ch)) return;
            Emit("Hangup", "Channel", ch.Name, "Uniqueid", ch.Uid, "CallerIDNum", ch.Num, "CallerIDName", ch.CidName,
                "ConnectedLineNum", ch.ConNum, "ConnectedLineName", ch.ConName, "Cause", 16, "Cause-txt", "Normal Clearing");
            if (ch.Peer != null) HangupChan(ch.Peer);
        }

        static int StateOf(string ext)
        {
            var legs = Channels.Where(ch => ch.Ext == ext).ToList();
            bool up = legs.Any(ch => ch.State == 6), ringing = legs.Any(ch => ch.State == 4 || ch.State == 5);
            return up && ringing ? 9 : up ? 1 : ringing ? 8 : 0;
        }

        // Raises ExtensionStatus for every extension whose status changed since it was last told.
        static void ReportStates()
        {
            foreach (var ext in Exts)
            {
                int status = StateOf(ext);
                if (Reported[ext] == status) continue;
                Reported[ext] = status;
                Emit("ExtensionStatus", "Exten", ext, "Context", Context, "Hint", "SIP/" + ext, "Status", status);
            }
        }
    }
}
