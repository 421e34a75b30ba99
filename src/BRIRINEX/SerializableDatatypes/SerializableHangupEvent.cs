/*
 * Copies an AsterNET hangup event into plain public fields that XmlSerializer can write under a
 * HangupEvent root element. LoadByManagerEvent first builds a SerializableManagerConnection from
 * the event's connection, then copies the account, caller, channel and state fields, and attaches
 * the connection copy last.
 */
namespace BRIRINEX.SerializableDatatypes
{
	using System;
	using System.Xml.Serialization;
	using AsterNET.Manager.Event;

	[XmlRoot(ElementName = "HangupEvent")]
	public class SerializableHangupEvent
	{
		public String AccountCode;
		public String CallerId;
		public String CallerIdName;
		public String CallerIdNum;
		public String Channel;
		public String ChannelState;
		public String ChannelStateDesc;
		public DateTime DateReceived;
		public String Privilege;
		public String Server;
		public String State;
		public Double Timestamp;
		public String UniqueId;
		public SerializableManagerConnection Source;

		[CLSCompliant(false)]
		public void LoadByManagerEvent(HangupEvent managerEvent)
		{
			// Each call builds its own connection copy, so two events from the same connection
			// hold separate SerializableManagerConnection objects.
			var mySource = new SerializableManagerConnection();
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
			this.Source = mySource;
		}
	}
}
