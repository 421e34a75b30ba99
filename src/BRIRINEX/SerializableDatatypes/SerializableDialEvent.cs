/*
 * Copies an AsterNET dial event into plain public fields that XmlSerializer can write under a
 * DialEvent root element. LoadByManagerEvent first builds a SerializableManagerConnection from the
 * event's connection, then copies each event field across, storing SubEvent as Sub, and assigns
 * the connection copy last.
 */
namespace BRIRINEX.SerializableDatatypes
{
	using System;
	using System.Xml.Serialization;
	using AsterNET.Manager.Event;

	[XmlRoot(ElementName = "DialEvent")]
	public class SerializableDialEvent
	{
		public String CallerId;
		public String CallerIdName;
		public String CallerIdNum;
		public String Channel;
		public DateTime DateReceived;
		public String Destination;
		public String DestUniqueId;
		public String DialStatus;
		public String DialString;
		public String Privilege;
		public String Server;
		public String Src;
		public String SrcUniqueId;
		public String Sub;
		public Double Timestamp;
		public String UniqueId;
		public SerializableManagerConnection Source;

		[CLSCompliant(false)]
		public void LoadByManagerEvent(DialEvent managerEvent)
		{
			// The connection copy is made before any field is assigned, so if that call throws,
			// none of this object's fields have changed.
			var mySource = new SerializableManagerConnection();
			mySource.LoadByManagerConnection(managerEvent.Source);

			this.CallerId = managerEvent.CallerId;
			this.CallerIdName = managerEvent.CallerIdName;
			this.CallerIdNum = managerEvent.CallerIdNum;
			this.Channel = managerEvent.Channel;
			this.DateReceived = managerEvent.DateReceived;
			this.Destination = managerEvent.Destination;
			this.DestUniqueId = managerEvent.DestUniqueId;
			this.DialStatus = managerEvent.DialStatus;
			this.DialString = managerEvent.DialString;
			this.Privilege = managerEvent.Privilege;
			this.Server = managerEvent.Server;
			this.Src = managerEvent.Src;
			this.SrcUniqueId = managerEvent.SrcUniqueId;
			this.Sub = managerEvent.SubEvent;
			this.Timestamp = managerEvent.Timestamp;
			this.UniqueId = managerEvent.UniqueId;
			this.Source = mySource;
		}
	}
}
