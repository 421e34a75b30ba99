/*
 * Copies an AsterNET ManagerConnection's settings (host, port, credentials, timeouts, keep-alive
 * and reconnect tuning) into public fields that XmlSerializer can write. The serializable event
 * classes embed this copy to record which connection an event came from. LoadByManagerConnection
 * reads each property once, so later changes to the connection are not reflected here.
 */
namespace BRIRINEX.SerializableDatatypes
{
	using System;
	using AsterNET.Manager;

	public class SerializableManagerConnection
	{
		public string AsteriskVersion;
		public int DefaultEventTimeout;
		public int DefaultResponseTimeout;
		public bool FireAllEvents;
		public string Hostname;
		public bool KeepAlive;
		public bool KeepAliveAfterAuthenticationFailure;
		/// <summary>
		/// The connection password is copied, but left out of any serialized output.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public string Password;
		public int PingInterval;
		public int Port;
		public int ReconnectIntervalFast;
		public int ReconnectIntervalMax;
		public int ReconnectRetryFast;
		public int ReconnectRetryMax;
		public int SleepTime;
		public string Username;
		public string Version;

		[CLSCompliant(false)]
		public void LoadByManagerConnection(ManagerConnection managerConnection)
		{
			// ToString keeps only the text form of AsteriskVersion; if AsteriskVersion is null,
			// this line throws before any other field is set.
			this.AsteriskVersion = managerConnection.AsteriskVersion.ToString();
			this.DefaultEventTimeout = managerConnection.DefaultEventTimeout;
			this.DefaultResponseTimeout = managerConnection.DefaultResponseTimeout;
			this.FireAllEvents = managerConnection.FireAllEvents;
			this.Hostname = managerConnection.Hostname;
			this.KeepAlive = managerConnection.KeepAlive;
			this.KeepAliveAfterAuthenticationFailure = managerConnection.KeepAliveAfterAuthenticationFailure;
			this.Password = managerConnection.Password;
			this.PingInterval = managerConnection.PingInterval;
			this.Port = managerConnection.Port;
			this.ReconnectIntervalFast = managerConnection.ReconnectIntervalFast;
			this.ReconnectIntervalMax = managerConnection.ReconnectIntervalMax;
			this.ReconnectRetryFast = managerConnection.ReconnectRetryFast;
			this.ReconnectRetryMax = managerConnection.ReconnectRetryMax;
			this.SleepTime = managerConnection.SleepTime;
			this.Username = managerConnection.Username;
			this.Version = managerConnection.Version;
		}
	}
}
