/*
 * Keeps a TCP session to an Asterisk manager interface and turns its call events into
 * notifications for a caller or UI. Connect opens the socket, logs in and starts a listener
 * thread; the listener reads blocks of "Key: Value" lines and passes each block to HandleEvent.
 * HandleEvent filters each event, records calls in htCurrentView keyed by channel unique ID, tags
 * the event and reports it. SendPing starts a timeout timer that only a PONG seen by the listener
 * stops; repeated timeouts end in Disconnect. The socket, reader and writer are shared by the
 * caller's thread, the listener thread and the timer thread, and htCurrentView is locked where it
 * is read or changed inside this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.ComponentModel;
using System.Timers;
using System.Data;

namespace TallaLor
{
    /// <summary>
    /// Dispose(true) releases the reader, writer, stream and client; the finalizer only marks the
    /// object disposed.
    /// </summary>
    public class Asterisk : IDisposable
    {
        #region Global variables

        /// <summary>
        /// Null until Connect succeeds in creating a socket; Connect replaces it when the old one
        /// reports not connected.
        /// </summary>
        private TcpClient client;
        /// <summary>
        /// Set by every Dispose call, whether or not resources were released.
        /// </summary>
        private bool isDisposed;
        /// <summary>
        /// Created by Connect; its login loop reads through it first, then the listener thread and
        /// Disconnect's drain loop.
        /// </summary>
        private StreamReader reader;
        /// <summary>
        /// Counts ping timeouts since the last PONG. HandleEvent resets it when a PONG arrives, and
        /// Connect when it logs in.
        /// </summary>
        private int retries;

        //TCP
        //=> autoflushing sucks, that's why we use a StreamWriter :)
        private StreamWriter writer;
        /// <summary>
        /// Taken from client in Connect and again in SendPing; the listener polls its DataAvailable
        /// to decide when to read.
        /// </summary>
        private NetworkStream stream;

        /// <summary>
        /// HandleEvent calls ContinueProcessingMessage on it for every event with an Event key
        /// before checking it for null, so it needs to be set before events arrive.
        /// </summary>
        private Filter filterSystem;
        /// <summary>
        /// Supplies server name, port, credentials, MaxRetries, ConnectionResponseTimeout and
        /// DebugEvents; Connect and SendPing read it each time they run.
        /// </summary>
        private GeneralAsteriskSettings programConfiguration;

        //UI
        private readonly ISynchronizeInvoke synchronizingObject;
        /// <summary>
        /// Called through synchronizingObject.Invoke with two arguments, the EventCommunicationType
        /// and its payload; null when the first constructor is used.
        /// </summary>
        private readonly EventNotifier dlgEventNotifier;

        // listen thread
        private Thread eventListenerThread;
        /// <summary>
        /// Set by DetachEventListener and polled by the listener every 10 ms; it also decides
        /// whether a listener exception is reported as a broken connection.
        /// </summary>
        private bool requestStop;

        //Seconds constant
        public const int Seconds = 1000;

        //Call Admin
        private readonly Dictionary<String, Object> htCurrentView;

        /// <summary>
        /// Its interval is set on each SendPing; it is stopped by a PONG or by its own Elapsed
        /// handler, so it fires at most once per ping.
        /// </summary>
        private System.Timers.Timer pingTimeoutTimer = new System.Timers.Timer();

        /// <summary>
        /// NotifyUI maps the four call kinds from AsteriskFunctionType onto the first four values.
        /// </summary>
        public enum EventCommunicationType
        {
            DialEvent,
            HangupEvent,
            LinkEvent,
            NewStateEvent,
            ConnectionStatus,
            DebugMessage
        }

        /// <summary>
        /// The payload is the event dictionary for call events, a ConnectionState for status
        /// changes, and a string or dictionary for debug messages.
        /// </summary>
        public delegate void EventNotifier(EventCommunicationType type, Object message);

        #endregion

        #region Properties
        public Filter EventFilter
        {
            get
            {
                return filterSystem;
            }
            set
            {
                filterSystem = value;
            }
        }

        /// <summary>
        /// TcpClient.Connected reflects the socket state as of its last I/O, so a silently dropped
        /// connection can still read as connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                return client != null && client.Connected;
            }
        }

        public bool IsDisposed
        {
            get
            {
                return isDisposed;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Raised only for connection status and debug messages, with the two-element [type,
        /// payload] array as its message; call events go only through the delegate.
        /// </summary>
        public event EventHandler<EventReceivedEventArgs> EventReceived;
        #endregion


        #region Constructors

        /// <summary>
        /// Without a synchronizing object, NotifyUI delivers nothing and status and debug messages
        /// reach only EventReceived subscribers.
        /// </summary>
        public Asterisk(GeneralAsteriskSettings asteriskSettings)
        {
            synchronizingObject = null;
            dlgEventNotifier = null;
            programConfiguration = asteriskSettings;
            htCurrentView = new Dictionary<string, object>();
            pingTimeoutTimer.Elapsed += new ElapsedEventHandler(PingTimeoutTimerOnElapsed);
        }

        /// <summary>
        /// Notifications are marshalled with ISynchronizeInvoke.Invoke, which blocks the calling
        /// thread, often the listener, until the UI has run the delegate.
        /// </summary>
        public Asterisk(ISynchronizeInvoke synchronizingObject, EventNotifier communicationDelegate, GeneralAsteriskSettings asteriskSettings)
        {
            this.synchronizingObject = synchronizingObject;
            dlgEventNotifier = communicationDelegate;
            programConfiguration = asteriskSettings;
            htCurrentView = new Dictionary<string, object>();
            pingTimeoutTimer.Elapsed += new ElapsedEventHandler(PingTimeoutTimerOnElapsed);
        }

        /// <summary>
        /// Dispose(false) releases nothing here; it only sets isDisposed.
        /// </summary>
        ~Asterisk()
        {
            Dispose(false);
        }
        #endregion


        #region Private Functions
        /// <summary>
        /// requestStop is cleared first because a stop left over from an earlier Disconnect would
        /// end the new thread at once.
        /// </summary>
        private void AttachEventListener()
        {
            requestStop = false;
            //attach listen thread
            eventListenerThread = new Thread(EventListener);
            eventListenerThread.Name = "TTT Asterisk Event Listener";
            //start listen thread
            eventListenerThread.Start();
        }

        /// <summary>
        /// Waits up to 100 × 10 ms, about one second, for the listener to see requestStop, then
        /// aborts it. If no listener was ever attached, the null thread throws and false is
        /// returned; otherwise requestStop is reset to false.
        /// </summary>
        private bool DetachEventListener()
        {
            bool returnValue;
            try
            {
                //kill the thread
                requestStop = true;
                int i = 100;

                while (eventListenerThread.IsAlive && i > 0)
                {
                    i--;
                    Thread.Sleep(10);
                }
                if (eventListenerThread.IsAlive)
                {
                    try
                    {
                        eventListenerThread.Abort();
                        eventListenerThread = null;
                    }
                    catch (Exception)
                    {
                        returnValue = false;
                    }


                }
                returnValue = true;
            }
            catch (Exception)
            {
                return false;
            }

            if (returnValue)
                requestStop = false;

            return returnValue;
        }

        /// <summary>
        /// One manager event is a block of "Key: Value" lines ended by a blank line. DataAvailable
        /// and the reader's buffer are polled so that requestStop is seen without blocking in
        /// ReadLine, and events that arrived together are all handled.
        /// </summary>
        private void EventListener()
        {
            // Reused for every event and cleared after each is handled; 50 is only the initial
            // capacity.
            Dictionary<string, object> dtEvent = new Dictionary<string, object>(50);
            // Any exception in this loop ends the listener; unless a stop was requested, the
            // connection is then reported broken.
            try
            {
                // Dispose nulls these fields, which ends the loop on its next pass.
                while (client != null && stream != null && reader != null)
                {
                    //wait for data or thread kill
                    while (!stream.DataAvailable && reader.Peek() < 0 && !requestStop)
                    {
                        Thread.Sleep(10);
                    }
                    if (requestStop)
                        break;

                    //read all availables lines => read entire data of an event
                    string lineForRead;
                    // Reads until the blank line that ends an event, or until ReadLine returns
                    // null at end of stream. Lines without a colon are skipped. Splitting into at
                    // most two parts keeps later colons in the value: "Channel: SIP/100:x" gives
                    // key "Channel" and value "SIP/100:x". Only leading whitespace is removed from
                    // key and value.
                    do
                    {
                        lineForRead = reader.ReadLine();
                        if (!(String.IsNullOrEmpty(lineForRead) || !lineForRead.Contains(':')))
                        {
                            string[] splittedLine = lineForRead.Split(new[] { ':' }, 2);
                            //Clearing out trailing or leading spaces.
                            splittedLine[0] = splittedLine[0].TrimStart(null);
                            splittedLine[1] = splittedLine[1].TrimStart(null);
                            // A key repeated within one event throws here, which ends the
                            // listener and reports the connection broken.
                            dtEvent.Add(splittedLine[0], splittedLine[1]);
                        }
                    }
                    while (!(string.IsNullOrEmpty(lineForRead)));

                    // A block made only of lines without colons leaves the dictionary empty and is
                    // not dispatched.
                    if (dtEvent.Count > 0)
                    {
                        // notify UI
                        HandleEvent(dtEvent);
                        // clear event
                        dtEvent.Clear();
                    }

                    //good bye
                    if (!Thread.CurrentThread.IsAlive) break;
                }
            }
            catch (Exception)
            {
                // A stop from DetachEventListener can surface as an exception here; it is then not
                // reported as a broken connection.
                if (!requestStop)
                    NotifyConnectionStatus(ConnectionState.Broken);
            }
        }

        /// <summary>
        /// Matches the Event value case-insensitively, so "Newstate" becomes "newstate" and maps to
        /// Newstate. A missing Event key throws inside the try and gives Unknown, as does any other
        /// name.
        /// </summary>
        private AsteriskFunctionType GetEventForm(Dictionary<string, object> asteriskEvent)
        {
            string typ;
            try
            {
                typ = asteriskEvent["Event"].ToString();
                typ = typ.ToLower();
            }
            catch
            {
                return AsteriskFunctionType.Unknown;
            }

            if (typ == "dial")
            {
                return AsteriskFunctionType.Dial;
            }
            if (typ == "hangup")
            {
                return AsteriskFunctionType.Hangup;
            }
            if (typ == "newstate")
            {
                return AsteriskFunctionType.Newstate;
            }
            if (typ == "link")
            {
                return AsteriskFunctionType.Link;
            }
            return AsteriskFunctionType.Unknown;
        }

        /// <summary>
        /// Returns a status code that EventListener ignores: 10 for PONG, 1 without an Event key, 6
        /// when the filter rejects, 5 when no local extension is present, 100 when ignored, 7 for
        /// an unknown form and 0 once reported. Only 0 reaches NotifyUI. Each htCurrentView entry
        /// maps step names ("Dial", "PhonePickedUp", "PhoneHangup", "Link", "Transfer") to copies
        /// of the events, and the BRIRINEXServerInfo key added to the event tells the UI which step
        /// it was.
        /// </summary>
        private int HandleEvent(Dictionary<string, object> receivedEvent)
        {
            // A PONG is matched case-insensitively, ends the pending ping timeout and is not
            // reported to the UI.
            if (receivedEvent.ContainsKey("Response") && Convert.ToString(receivedEvent["Response"]).ToUpper().Equals("PONG"))
            {
                pingTimeoutTimer.Stop();
                retries = 0;
                return 10;
            }

            if (!receivedEvent.ContainsKey("Event"))
            {
                return 1;
            }

            if (!filterSystem.ContinueProcessingMessage(receivedEvent))
                return 6;

            // Sent before CallTime and BRIRINEXServerInfo are added, so the debug view shows the event
            // as received.
            if (programConfiguration.DebugEvents)
                NotifyDebugMessage(receivedEvent);

            // The local receive time travels with the event and with every copy stored below. Add
            // throws if the event already has a CallTime key, which ends the listener.
            receivedEvent.Add("CallTime", DateTime.Now);
            AsteriskFunctionType eventForm = AsteriskFunctionType.Dial;
            if (filterSystem != null)
            {
                //If the extension in the event is not of a local extension the transmission has to stop.
                if (!filterSystem.ExtensionExistsInEvent(receivedEvent))
                    return 5; // Transit mode drop

                eventForm = GetEventForm(receivedEvent);

                switch (eventForm)
                {
                    case AsteriskFunctionType.Unknown:
                        return 100;

                    case AsteriskFunctionType.Dial:
                        // New calls are keyed by DestUniqueID, the destination channel, so later
                        // Hangup and Newstate events for that channel's Uniqueid find the entry.
                        lock (htCurrentView)
                        {
                            string uniqueID = Convert.ToString(receivedEvent["DestUniqueID"]);

                            //Check whether there already was a key in the hashtable yet, otherwise add it.
                            if (htCurrentView.ContainsKey(uniqueID))
                            {
                                // A second Dial for a key that already has a Dial is tagged
                                // DoubleDial and returns 100, so it is neither stored nor
                                // reported.
                                Dictionary<string, object> eventMemoryLocation = (Dictionary<string, object>)htCurrentView[uniqueID];
                                //However, if there already was a dial event in the hashtable => this is a doubledial. This is not OK, and will be ignored.
                                if (eventMemoryLocation.ContainsKey("Dial"))
                                {
                                    receivedEvent.Add("BRIRINEXServerInfo", "DoubleDial");
                                    return 100;
                                }

                                // Add a 2nd leg to an existing call.
                                eventMemoryLocation.Add("Dial", new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                            }
                            else
                            {

                                // Check if we can translate the Caller ID to a Line name as defined in the ADC
                                if (receivedEvent.ContainsKey("CallerIDName"))
                                {
                                    // Every prefix that matches replaces the name, so the last
                                    // match wins: with lines "Sales" then "Sal" and CallerIDName
                                    // "Sales-01", the first pass sets "Sales" and the second,
                                    // since "Sales" starts with "Sal", sets "Sal".
                                    foreach (string line in filterSystem.LinesToFilter)
                                        if (Convert.ToString(receivedEvent["CallerIDName"]).StartsWith(line))
                                        {
                                            receivedEvent.Remove("CallerIDName");
                                            receivedEvent.Add("CallerIDName", line);
                                        }
                                }
                                //Make a new event, and call this event ToEvent.
                                Dictionary<string, object> toEvent = new Dictionary<string, object>();
                                // A copy is stored because the listener clears receivedEvent after
                                // handling it. The copy is made before BRIRINEXServerInfo is added, so
                                // it lacks that key.
                                toEvent.Add("Dial", new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                                // The entry stored is a copy of toEvent, whose "Dial" value is
                                // itself a copy of the event.
                                htCurrentView.Add(uniqueID, new Dictionary<string, object>(toEvent, toEvent.Comparer));
                            }
                            receivedEvent.Add("BRIRINEXServerInfo", "Dialtone");
                        }
                        break;
                    case AsteriskFunctionType.Hangup:
                        {
                            // Looked up through GetCallInfo, which takes the lock only for the
                            // lookup. The entry stays in memory after a hangup until DelCallInfo
                            // or ClearCallInfo removes it. A second hangup for the same ID throws
                            // on Add and ends the listener.
                            string uniqueID = Convert.ToString(receivedEvent["Uniqueid"]);
                            NotifyDebugMessage("Received a Hangup event (" + uniqueID + ").");
                            Dictionary<string, object> eventMemoryLocation = GetCallInfo(uniqueID);
                            if (eventMemoryLocation == null)
                            {
                                NotifyDebugMessage("(Hangup event) Key not found in Memory Hashtable.");
                                //Phone call started before BRIRINEX was opened, and no memory is available.
                                return 100;
                            }

                            NotifyDebugMessage("(Hangup event) Key succesfully found.");
                            eventMemoryLocation.Add("PhoneHangup", new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));

                            receivedEvent.Add("BRIRINEXServerInfo", "PhoneHangup");
                            NotifyDebugMessage("(Hangup event) PhoneHangup event added to memory hashtable.");
                        }

                        break;
                    // Both sides known: if neither has a Link yet, nothing is stored and the event
                    // is ignored; if exactly one has a Link, the other side gets the Link and the
                    // already linked side gets a Transfer, reported as a Transfer. For calls A
                    // (linked earlier) and B: Link(A, B) stores B.Link and A.Transfer. The new
                    // Link stays stored even when an existing Transfer makes the event return 100.
                    case AsteriskFunctionType.Link:
                        lock (htCurrentView)
                        {
                            const string transfer = "Transfer";
                            string firstUniqueID = Convert.ToString(receivedEvent["Uniqueid1"]);
                            string secondUniqueID = Convert.ToString(receivedEvent["Uniqueid2"]);

                            if (htCurrentView.ContainsKey(firstUniqueID) && htCurrentView.ContainsKey(secondUniqueID))
                            {
                                var firstMemory = (Dictionary<string, object>)htCurrentView[firstUniqueID];
                                var secondMemory = (Dictionary<string, object>)htCurrentView[secondUniqueID];
                                if (firstMemory.ContainsKey("Link") && secondMemory.ContainsKey("Link"))
                                    return 100;

                                if (firstMemory.ContainsKey("Link"))
                                {
                                    secondMemory.Add("Link", new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                                    if (firstMemory.ContainsKey(transfer))
                                        return 100;
                                    firstMemory.Add(transfer, new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                                    receivedEvent.Add("BRIRINEXServerInfo", transfer);
                                    break;
                                }

                                if (!secondMemory.ContainsKey("Link"))
                                    return 100;
                                firstMemory.Add("Link", new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                                if (secondMemory.ContainsKey(transfer))
                                    return 100;
                                secondMemory.Add(transfer, new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                                receivedEvent.Add("BRIRINEXServerInfo", transfer);
                                break;
                            }

                            // With only one side known, its Link is stored, or replaces an earlier
                            // one, without an BRIRINEXServerInfo marker.
                            if (htCurrentView.ContainsKey(firstUniqueID))
                            {
                                var firstOnlyMemory = (Dictionary<string, object>)htCurrentView[firstUniqueID];
                                firstOnlyMemory["Link"] = new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer);
                                // The break still reaches NotifyUI, so the event is reported as a
                                // LinkEvent.
                                break;
                            }

                            // Couldn't find the call? Doesn't exist in the memory hashtable? Systems isn't aware of this call, request ignored
                            if (!htCurrentView.ContainsKey(secondUniqueID))
                            {
                                return 100;
                            }

                            var secondOnlyMemory = (Dictionary<string, object>)htCurrentView[secondUniqueID];
                            secondOnlyMemory["Link"] = new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer);
                        }
                        break;
                    //Only when we answer we get a newState event, so this is a nice moment to close of or start a verbose stream on the phone.
                    //* but only when the call is to a local extension, or the option transit from filters is true
                    case AsteriskFunctionType.Newstate:
                        // Looked up by Uniqueid through GetCallInfo, so only channels recorded by
                        // a Dial are handled.
                        string newStateUniqueID = Convert.ToString(receivedEvent["Uniqueid"]);
                        Dictionary<string, object> memoryOfNewState = GetCallInfo(newStateUniqueID);
                        if (memoryOfNewState == null)
                        {
                            NotifyDebugMessage("Received a NewStateEvent, but Memory didn't contain a entry with the same uid (" + newStateUniqueID + ")");
                            return 100;
                        }
                        // Only "Up" is stored, as PhonePickedUp, and the same last-prefix-wins
                        // renaming as in Dial applies. A second "Up" for one call throws on Add.
                        // "Ringing" and other states are only tagged.
                        switch (Convert.ToString(receivedEvent["State"]))
                        {
                            case "Up":
                                // Check if we can translate the Caller ID to a Line name as defined in the ADC
                                foreach (string line in filterSystem.LinesToFilter)
                                    if (Convert.ToString(receivedEvent["CallerIDName"]).StartsWith(line))
                                    {
                                        receivedEvent.Remove("CallerIDName");
                                        receivedEvent.Add("CallerIDName", line);
                                    }
                                memoryOfNewState.Add("PhonePickedUp", new Dictionary<string, object>(receivedEvent, receivedEvent.Comparer));
                                receivedEvent.Add("BRIRINEXServerInfo", "PhonePickedUp");
                                break;
                            case "Ringing":
                                receivedEvent.Add("BRIRINEXServerInfo", "PhoneRinging");
                                break;
                            default:
                                receivedEvent.Add("BRIRINEXServerInfo", "PhoneStateUnknown");
                                break;
                        }
                        break;
                }
            }
            if (eventForm == AsteriskFunctionType.Unknown)
            {
                return 7;
            }
            // Invoke is synchronous, so the UI handler runs before the listener clears this
            // dictionary; a handler that keeps the reference will later find it empty, and the
            // copies in htCurrentView remain.
            NotifyUI(eventForm, receivedEvent);
            return 0;
        }

        /// <summary>
        /// Runs on whichever thread called it: the caller, the listener or the timer. The delegate
        /// receives the type and state as its two arguments; EventReceived gets the whole array.
        /// </summary>
        private void NotifyConnectionStatus(ConnectionState newState)
        {
            object[] message = { EventCommunicationType.ConnectionStatus, newState };
            EventHandler<EventReceivedEventArgs> handler = EventReceived;
            if (handler != null)
                handler(this, new EventReceivedEventArgs(EventCommunicationType.ConnectionStatus, message));
            if (synchronizingObject != null)
                synchronizingObject.Invoke(dlgEventNotifier, message);
        }

        /// <summary>
        /// Used for raw events when DebugEvents is on; the dictionary passed is the live event,
        /// which the listener later extends and clears.
        /// </summary>
        private void NotifyDebugMessage(Dictionary<string, object> message)
        {
            object[] passParams = { EventCommunicationType.DebugMessage, message };
            EventHandler<EventReceivedEventArgs> handler = EventReceived;
            if (handler != null)
                handler(this, new EventReceivedEventArgs(EventCommunicationType.DebugMessage, passParams));
            if (synchronizingObject != null)
                synchronizingObject.Invoke(dlgEventNotifier, passParams);
        }

        private void NotifyDebugMessage(string message)
        {
            object[] passParams = { EventCommunicationType.DebugMessage, message };
            EventHandler<EventReceivedEventArgs> handler = EventReceived;
            if (handler != null)
                handler(this, new EventReceivedEventArgs(EventCommunicationType.DebugMessage, passParams));
            if (synchronizingObject != null)
                synchronizingObject.Invoke(dlgEventNotifier, passParams);
        }

        /// <summary>
        /// Reaches only the delegate; with no synchronizing object the event is dropped. Unknown
        /// returns without notifying.
        /// </summary>
        private void NotifyUI(AsteriskFunctionType type, Dictionary<string, object> message)
        {
            object[] passParams = new object[2];

            switch (type)
            {
                case AsteriskFunctionType.Unknown:
                    return;
                case AsteriskFunctionType.Dial:
                    passParams[0] = EventCommunicationType.DialEvent;
                    break;
                case AsteriskFunctionType.Hangup:
                    passParams[0] = EventCommunicationType.HangupEvent;
                    break;
                case AsteriskFunctionType.Link:
                    passParams[0] = EventCommunicationType.LinkEvent;
                    break;
                case AsteriskFunctionType.Newstate:
                    passParams[0] = EventCommunicationType.NewStateEvent;
                    break;
            }
            passParams[1] = message;
            if (synchronizingObject != null)
                synchronizingObject.Invoke(dlgEventNotifier, passParams);
        }

        /// <summary>
        /// With MaxRetries 3, three pings in a row whose timeouts elapse without a PONG make the
        /// third timeout disconnect and report the connection Broken. Runs on a timer thread.
        /// </summary>
        private void PingTimeoutTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            retries++;
            pingTimeoutTimer.Stop();
            if (retries >= programConfiguration.MaxRetries)
            {
                NotifyDebugMessage("Retries(:" + retries + ") >= maxRetries(:" + programConfiguration.MaxRetries + "): Connection timeout");
                // Asterisk Connection is gone, disconnect socket
                Disconnect(true, true);
            }
        }
        #endregion

        #region Overridden Functions

        /// <summary>
        /// Nulling the fields makes the listener's loop condition false on its next pass. The
        /// writer and reader are disposed before the client is closed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (reader != null)
                {
                    reader.Dispose();
                    reader = null;
                }

                if (writer != null)
                {
                    writer.Dispose();
                    writer = null;
                }

                if (stream != null)
                {
                    stream.Dispose();
                    stream = null;
                }

                if (client != null)
                {
                    client.Close();
                    client = null;
                }
            }
            isDisposed = true;
        }

        #endregion

        #region Functions

        /// <summary>
        /// After clearing, Hangup, Newstate and Link events for earlier calls find no entry and are
        /// ignored.
        /// </summary>
        public void ClearCallInfo()
        {
            NotifyDebugMessage("Clearing CallerInfoList");
            lock (htCurrentView)
                htCurrentView.Clear();
        }

        /// <summary>
        /// A new socket is made only when there is none or the old one is no longer connected;
        /// failure to create it returns false. Any lines already waiting are read and discarded,
        /// then the login block is sent and lines are read until "Authentication accepted" or
        /// "Authentication failed" appears. "Events: call" asks the server for call-class events
        /// only.
        /// </summary>
        public bool Connect(string serverUserName, string serverUserPassword, bool giveASyncNotification = false)
        {
            bool loggedIn = false;
            if (client == null)
            {
                if (giveASyncNotification)
                    NotifyConnectionStatus(ConnectionState.Connecting);
                try
                {
                    client = new TcpClient(programConfiguration.ServerName, programConfiguration.ServerPort);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                if (!client.Connected)
                {
                    if (giveASyncNotification)
                        NotifyConnectionStatus(ConnectionState.Connecting);
                    try
                    {
                        client = new TcpClient(programConfiguration.ServerName, programConfiguration.ServerPort);
                    }
                    catch
                    {
                        return false;
                    }
                }
            }


            //Get network stream from client
            stream = client.GetStream();

            //Create streamreader and streamwriter
            reader = new StreamReader(stream);
            writer = new StreamWriter(stream);

            //Remove rubbish from streamreader
            string returnValue = "";
            while (stream.DataAvailable)
            {
                returnValue += reader.ReadLine();
            }

            //Login
            writer.WriteLine("Action: Login");
            writer.WriteLine("Username: " + serverUserName);
            writer.WriteLine("Secret: " + serverUserPassword);
            writer.WriteLine("Events: call");
            writer.WriteLine();
            writer.Flush();

            //Wait for reply
            while (!stream.DataAvailable) Thread.Sleep(200);

            // Reading also stops at the blank line that ends the reply when neither phrase
            // appeared, leaving loggedIn false.
            do
            {
                returnValue = reader.ReadLine();

                //Check if log inn worked
                if (returnValue.IndexOf("Authentication accepted") != -1)
                {
                    if (giveASyncNotification)
                        NotifyConnectionStatus(ConnectionState.Open);
                    loggedIn = true;
                    break;
                }
                if (returnValue.IndexOf("Authentication failed") != -1)
                {
                    loggedIn = false;
                    // Disconnect(true) sends Logoff, closes the socket and reports the connection
                    // Closed.
                    Disconnect(true);
                    break;
                }
            } while (!String.IsNullOrEmpty(returnValue));

            if (loggedIn)
            {
                // Timeouts of an earlier connection do not count against this one.
                retries = 0;
                //Start listening for events
                AttachEventListener();
            }

            return loggedIn;
        }

        /// <summary>
        /// Returns true when the ID was removed or was never present, and false for a null or empty
        /// ID.
        /// </summary>
        public bool DelCallInfo(string queueID)
        {
            NotifyDebugMessage("Attempting to delete CallInfo for QueueID: " + queueID);
            bool returnValue;

            //Check for client and null
            if (!string.IsNullOrEmpty(queueID))
            {
                lock (htCurrentView)
                if (htCurrentView.ContainsKey(queueID))
                {
                    //Remove call
                    try
                    {
                        htCurrentView.Remove(queueID);
                        returnValue = (!htCurrentView.ContainsKey(queueID));
                    }
                    catch
                    {
                        returnValue = false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }

            return returnValue;
        }

        /// <summary>
        /// Always returns true. The listener is stopped first so that it neither reads the Logoff
        /// reply nor reports the closing socket as broken. A null writer or client, as before any
        /// Connect, throws inside the try blocks and is skipped. The fields are left set and the
        /// ping timer is not stopped.
        /// </summary>
        public bool Disconnect(bool giveASyncNotification = false, bool disconnectAsBroken = false)
        {
            bool noConnection = false;
            // detach ASterisk Event Listener
            DetachEventListener();

            //Check if we ar still connected
            //Sometimes you write to a closed stream
            try
            {

                //Disconnect
                writer.WriteLine("Action: Logoff");
                writer.WriteLine();
                writer.Flush();
            }
            catch
            {
                noConnection = true;
            }

            //wait for exit client
            if (!noConnection)
            {
                // Reads at least one line, so it waits until the server answers the Logoff or the
                // connection closes, then drains whatever else is already available.
                do
                {
                    try
                    {
                        reader.ReadLine();
                    }
                    catch
                    {
                    }
                } while ((stream != null) && (stream.DataAvailable));
            }

            //Close client
            try
            {
                client.Close();
            }
            catch
            {
            }

            if (giveASyncNotification)
            {
                if (disconnectAsBroken)
                    NotifyConnectionStatus(ConnectionState.Broken);
                else
                    NotifyConnectionStatus(ConnectionState.Closed);
            }

            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the stored dictionary itself, not a copy, so callers that change it change the
        /// call memory; reads of it happen outside the lock. Returns null for an empty ID or an
        /// unknown one.
        /// </summary>
        public Dictionary<string, object> GetCallInfo(string queueId)
        {
            Dictionary<String, Object> returnValue;

            //Check for client and null
            if (!string.IsNullOrEmpty(queueId))
            {
                lock (htCurrentView)
                if (htCurrentView.ContainsKey(queueId))
                {
                    returnValue = htCurrentView[queueId] as Dictionary<string, object>;
                }
                else
                {
                    returnValue = null;
                }
            }
            else
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the live dictionary without taking its lock, while the listener changes it under
        /// lock(htCurrentView); enumerating it elsewhere can meet concurrent changes unless it
        /// takes the same lock.
        /// </summary>
        public Dictionary<string, Object> GetCallInfoForDebug()
        {
            return htCurrentView;
        }

        /// <summary>
        /// Disconnect reports Closed, but Connect is called without notification, so no Connecting
        /// or Open status follows.
        /// </summary>
        public bool ReInitialize()
        {
            Disconnect(true);
            return Connect(programConfiguration.ServerUser, programConfiguration.ServerPassword);
        }

        /// <summary>
        /// The new server name, port and credentials take effect through the reconnect, since
        /// Connect reads them each time.
        /// </summary>
        public bool ReloadSettings(GeneralAsteriskSettings newConfig)
        {
            programConfiguration = newConfig;
            return ReInitialize();
        }

        /// <summary>
        /// Returns false without a connected client, or when writing throws an IOException; in both
        /// cases the timer is not started.
        /// </summary>
        public bool SendPing()
        {
            if (client == null)
                return false;
            if (!client.Connected)
                return false;

            //Get network stream from client
            stream = client.GetStream();

            // Only a streamwriter: the reader and what it has buffered stay with the listener,
            // which also reads the PONG.
            writer = new StreamWriter(stream);

            //Ping
            try
            {
                writer.WriteLine("Action: Ping");
                writer.WriteLine();
                writer.Flush();
            }
            catch (IOException e)
            {
                NotifyDebugMessage("Ping send problem. Exception: " + e);
                return false;
            }
            // ConnectionResponseTimeout is in seconds: 5 gives 5 × 1000 = 5000 ms.
            pingTimeoutTimer.Interval = (programConfiguration.ConnectionResponseTimeout * Seconds);
            pingTimeoutTimer.Start();
            return true;
        }
        #endregion
    }
}
