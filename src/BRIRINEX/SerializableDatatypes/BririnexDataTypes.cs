/*
 * Turns AsterNET manager events into plain classes that XmlSerializer can write, each under its
 * own XmlRoot element name. A caller creates the object, then calls LoadByManagerEvent, which
 * copies the event's values into public fields and wraps the event's connection in a
 * SerializableManagerConnection stored in Source. The two classes work the same way and differ
 * only in the event type and fields they carry.
 */
namespace BRIRINEX.SerializableDatatypes
{
    /// <summary>
    /// XmlSerializer writes public fields and needs a public parameterless constructor, which the
    /// implicit one provides.
    /// </summary>
    [System.Xml.Serialization.XmlRoot("NewStateEvent")]
    public class SerializableNewStateEvent
    {
        public string AccountCode;
        public string CallerId;
        public string CallerIdName;
        public string CallerIdNum;
        public string Channel;
        public string ChannelState;
        public string ChannelStateDesc;
        public System.DateTime DateReceived;
        public string Privilege;
        public string Server;
        public string State;
        public double Timestamp;
        public string UniqueId;

        // Source
        public SerializableManagerConnection Source;

        /// <summary>
        /// Overwrites every field from the event; no field is merged with an earlier value.
        /// </summary>
        [System.CLSCompliant(false)]
        public void LoadByManagerEvent(AsterNET.Manager.Event.NewStateEvent managerEvent)
        {
            // Source
            var mySource = new SerializableManagerConnection();
            // The connection is converted before any field is set, so if this call throws, the
            // object keeps its previous values.
            mySource.LoadByManagerConnection(managerEvent.Source);
            this.AccountCode = managerEvent.AccountCode;
            this.CallerId = managerEvent.CallerId;
            this.CallerIdName = managerEvent.CallerIdName;
            this.CallerIdNum = managerEvent.CallerIdNum;
            this.Channel = managerEvent.Channel;
            this.ChannelState = managerEvent.ChannelState;
            this.ChannelStateDesc = managerEvent.ChannelStateDesc;
            this.DateReceived = managerEvent.DateReceived;
            this.Privilege = managerEvent.Privilege;
            this.Server = managerEvent.Server;
            this.State = managerEvent.State;
            this.Timestamp = managerEvent.Timestamp;
            this.UniqueId = managerEvent.UniqueId;
            // Source is assigned last, after all scalar fields are copied.
            this.Source = mySource;
        }
    }

    [System.Xml.Serialization.XmlRoot("OriginateResponseEvent")]
    public class SerializableOriginateResponseEvent
    {
        public string ActionId;
        public string CallerId;
        public string CallerIdName;
        public string CallerIdNum;
        public string Channel;
        public string Context;
        public System.DateTime DateReceived;
        public string Exten;
        public string InternalActionId;
        public string Privilege;
        public int Reason;
        public string Response;
        public string Server;
        public double Timestamp;
        public string UniqueId;

        // Source
        public SerializableManagerConnection Source;

        [System.CLSCompliant(false)]
        public void LoadByManagerEvent(AsterNET.Manager.Event.OriginateResponseEvent managerEvent)
        {
            // Source
            var mySource = new SerializableManagerConnection();
            // As in SerializableNewStateEvent, the connection is converted first, so a failure
            // here leaves all fields untouched.
            mySource.LoadByManagerConnection(managerEvent.Source);
            this.ActionId = managerEvent.ActionId;
            this.CallerId = managerEvent.CallerId;
            this.CallerIdName = managerEvent.CallerIdName;
            this.CallerIdNum = managerEvent.CallerIdNum;
            this.Channel = managerEvent.Channel;
            this.Context = managerEvent.Context;
            this.DateReceived = managerEvent.DateReceived;
            this.Exten = managerEvent.Exten;
            this.InternalActionId = managerEvent.InternalActionId;
            this.Privilege = managerEvent.Privilege;
            this.Reason = managerEvent.Reason;
            this.Response = managerEvent.Response;
            this.Server = managerEvent.Server;
            this.Timestamp = managerEvent.Timestamp;
            this.UniqueId = managerEvent.UniqueId;
            this.Source = mySource;
        }
    }
}
