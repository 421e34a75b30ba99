// Replaces AsterNET for this program, written from its calls: the events it reads from AMI.
// ManagerConnection fills the properties from the event headers, whatever their case.
namespace AsterNET.Manager.Event
{
    using System;
    using System.Collections.Generic;

    public class ManagerEvent
    {
        public ManagerConnection Source { get; set; }
        public DateTime DateReceived { get; set; }

        // Every header, keyed by its lower-cased name and looked up without regard to case.
        public Dictionary<string, string> Attributes { get; set; }

        public string Channel { get; set; }
        public string Privilege { get; set; }
        public string Server { get; set; }
        public double Timestamp { get; set; }
    }

    public class AbstractChannelEvent : ManagerEvent
    {
        public string UniqueId { get; set; }
        public string CallerId { get; set; }
        public string CallerIdNum { get; set; }
        public string CallerIdName { get; set; }
        public string AccountCode { get; set; }
        public string ChannelState { get; set; }
        public string ChannelStateDesc { get; set; }
        public string State { get; set; }
    }

    public class NewStateEvent : AbstractChannelEvent
    {
        public string Connectedlinenum { get; set; }
        public string ConnectedLineName { get; set; }
    }

    public class HangupEvent : AbstractChannelEvent
    {
    }

    public class DialEvent : ManagerEvent
    {
        public string SubEvent { get; set; }
        public string Src { get; set; }
        public string SrcUniqueId { get; set; }
        public string UniqueId { get; set; }
        public string Destination { get; set; }
        public string DestUniqueId { get; set; }
        public string CallerId { get; set; }
        public string CallerIdNum { get; set; }
        public string CallerIdName { get; set; }
        public string DialStatus { get; set; }
        public string DialString { get; set; }
    }

    public class ExtensionStatusEvent : ManagerEvent
    {
        public string Exten { get; set; }
        public int Status { get; set; }
    }

    public class OriginateResponseEvent : ManagerEvent
    {
        // ActionId is the id the caller gave the originate; InternalActionId the one the
        // connection put in front of it to match the response.
        public string ActionId { get; set; }
        public string InternalActionId { get; set; }
        public string Response { get; set; }
        public string Context { get; set; }
        public string Exten { get; set; }
        public int Reason { get; set; }
        public string UniqueId { get; set; }
        public string CallerId { get; set; }
        public string CallerIdNum { get; set; }
        public string CallerIdName { get; set; }
    }

    public class DBGetResponseEvent : ManagerEvent
    {
        public string Key { get; set; }
        public string Val { get; set; }
    }

    // Raised by the connection itself after a login and when the link closes or is lost.
    public class ConnectionStateEvent : ManagerEvent
    {
    }

    // Any event without a class of its own; its headers are in Attributes.
    public class UnknownEvent : ManagerEvent
    {
    }
}
