/*
 * Turns events from an AsterNET ManagerConnection into application events about connection state,
 * extension presence, monitored extensions and the user's own calls. Callers build it with a call
 * logger and optionally a connection, then call ListenAsterisk to subscribe the handlers; Dispose
 * removes them and drops the connection reference. Each handler asks the BRIRINEXEventFilter
 * whether an event concerns the user's own extension or a monitored one, maps Asterisk states onto
 * ApplicationStatus or CallDirection, records the event in the shared CallLogger when there is
 * one, and raises the matching public event. Call direction recorded on Dial or NewState is read
 * back from the logger on Up and on Hangup.
 */
using System;
using System.Data;
using BRIRINEX.Enums;
using BRIRINEX.Events.StateManager;
using AsterNET.Manager;
using AsterNET.Manager.Event;
using Microsoft.VisualBasic.CompilerServices;
using StateManager = BRIRINEX.Enums.StateManager;

namespace BRIRINEX
{
	public class BRIRINEXStateManager : IDisposable
	{
		/// <summary>
		/// May be null: every use goes through ?. or a null check, so the handlers still raise
		/// events without logging.
		/// </summary>
		private CallLogger bririnexCallLogger;

		private readonly BRIRINEXEventFilter asteriskEventFilter;

		/// <summary>
		/// Null until a connection is attached, and set back to null by Dispose.
		/// </summary>
		private ManagerConnection currentAsteriskConnection;

		public event ConnectionStatusChangedEventHandler ConnectionStatusChanged;

		public event MonitoredExtensionStateChangedEventHandler MonitoredExtensionStateChanged;

		public event OwnExtensionStateChangedEventHandler OwnExtensionStateChanged;

		public event ExtensionStateChangedEventHandler ExtensionStateChanged;

		public event OriginateResponseReceivedEventHandler OriginateResponseReceived;

		public delegate void ConnectionStatusChangedEventHandler(object sender, ConnectionStatusChangedEventArgs e);

		public delegate void ExtensionStateChangedEventHandler(object sender, ExtensionStateChangedEventArgs e);

		public delegate void MonitoredExtensionStateChangedEventHandler(object sender, MonitoredExtensionStatusChangedEventArgs e);

		public delegate void OriginateResponseReceivedEventHandler(object sender, OriginateResponseReceivedEventArgs e);

		public delegate void OwnExtensionStateChangedEventHandler(object sender, OwnExtensionStateChangedEventArgs e);

		/// <summary>
		/// No connection is attached here, so the parameterless ListenAsterisk subscribes nothing;
		/// use ListenAsterisk(ref connection) instead.
		/// </summary>
		public BRIRINEXStateManager(ref CallLogger bririnexCallLog)
		{
			asteriskEventFilter = new BRIRINEXEventFilter();
			bririnexCallLogger = bririnexCallLog;
		}

		/// <summary>
		/// Only stores the connection; no handler is subscribed until ListenAsterisk is called.
		/// </summary>
		public BRIRINEXStateManager(ref CallLogger bririnexCallLog, ref ManagerConnection bririnexAsteriskConnection)
		{
			asteriskEventFilter = new BRIRINEXEventFilter();
			bririnexCallLogger = bririnexCallLog;
			AttachToConnection(ref bririnexAsteriskConnection);
		}

		/// <summary>
		/// Unsubscribes only when a connection is attached, and does not close the connection.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (currentAsteriskConnection != null)
				{
					UnmapEvents();
					currentAsteriskConnection = null;
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void AttachToConnection(ref ManagerConnection bririnexAsteriskConnection)
		{
			currentAsteriskConnection = bririnexAsteriskConnection;
		}

		public void ListenAsterisk()
		{
			MapEvents();
		}

		/// <summary>
		/// Each call adds the handlers again, so a second call on the same connection raises every
		/// event twice.
		/// </summary>
		public void ListenAsterisk(ref ManagerConnection bririnexAsteriskConnection)
		{
			AttachToConnection(ref bririnexAsteriskConnection);
			MapEvents();
		}

		/// <summary>
		/// Does nothing while no connection is attached.
		/// </summary>
		private void MapEvents()
		{
			if (currentAsteriskConnection != null)
			{
				currentAsteriskConnection.ConnectionState += Monitoring_Connection;
				currentAsteriskConnection.OriginateResponse += Monitoring_Originate;
				currentAsteriskConnection.NewState += Monitoring_NewState;
				currentAsteriskConnection.DBGetResponse += Monitoring_DBGetResponse;
				currentAsteriskConnection.Hangup += Monitoring_Hangup;
				currentAsteriskConnection.Dial += Monitoring_Dial;
				currentAsteriskConnection.ExtensionStatus += Monitoring_ExtensionStatus;
				currentAsteriskConnection.UnhandledEvent += Monitoring_UnhandledEvent;
			}
		}

		/// <summary>
		/// Has no null guard of its own; Dispose calls it only after checking the connection.
		/// </summary>
		private void UnmapEvents()
		{
			currentAsteriskConnection.ConnectionState -= Monitoring_Connection;
			currentAsteriskConnection.OriginateResponse -= Monitoring_Originate;
			currentAsteriskConnection.NewState -= Monitoring_NewState;
			currentAsteriskConnection.DBGetResponse -= Monitoring_DBGetResponse;
			currentAsteriskConnection.Hangup -= Monitoring_Hangup;
			currentAsteriskConnection.Dial -= Monitoring_Dial;
			currentAsteriskConnection.ExtensionStatus -= Monitoring_ExtensionStatus;
			currentAsteriskConnection.UnhandledEvent -= Monitoring_UnhandledEvent;
		}

		/// <summary>
		/// Presence updates arrive as UnknownEvent with a presentity attribute. All attributes are
		/// read before anything is raised, so the order of presentity and status does not matter.
		/// For example, presentity "CustomPresence:201" with status "DND" gives extension "201" and
		/// Busy, and "Chat" gives LoggedIn. Any other status leaves newStatus null, and no event is
		/// raised.
		/// </summary>
		private void Monitoring_UnhandledEvent(object sender, ManagerEvent e)
		{
			if (Operators.CompareString(e.GetType().Name, "UnknownEvent", false) == 0)
			{
				if (e.Attributes != null)
				{
					if (e.Attributes.ContainsKey("presentity"))
					{
						string extension = "";
						ApplicationStatus? newStatus = null;
						bool isOwnExtension = false;
						foreach (var attributeItem in e.Attributes)
						{
							var attributeKey = attributeItem.Key;
							if (Operators.CompareString(attributeKey, "presentity", false) == 0)
							{
								// Only the prefix is removed; isOwnExtension is decided from this
								// event and the stripped extension.
								extension = attributeItem.Value.Replace("CustomPresence:", "").Trim();
								isOwnExtension = asteriskEventFilter.IsAboutMe(e, extension);
							}
							else if (Operators.CompareString(attributeKey, "status", false) == 0)
							{
								// The status is lowercased first, so "DND" and "dnd" match alike;
								// the attribute keys themselves are compared case-sensitively.
								var presence = attributeItem.Value.ToLower();
								if (Operators.CompareString(presence, "away", false) == 0 | Operators.CompareString(presence, "unavailable", false) == 0 | Operators.CompareString(presence, "xa", false) == 0 | Operators.CompareString(presence, "dnd", false) == 0)
								{
									newStatus = ApplicationStatus.Busy;
								}
								else if (Operators.CompareString(presence, "available", false) == 0 | Operators.CompareString(presence, "chat", false) == 0)
								{
									newStatus = ApplicationStatus.LoggedIn;
								}
							}

							Console.WriteLine($"[{attributeItem.Key}: {attributeItem.Value}]");
						}

						if (newStatus != null)
						{
							if (ExtensionStateChanged != null)
							{
								ExtensionStateChanged(this, new ExtensionStateChangedEventArgs(extension, newStatus.Value, isOwnExtension));
							}
						}
					}
				}
			}
		}

		private void Monitoring_ExtensionStatus(object sender, ExtensionStatusEvent e)
		{
			// Codes not listed below stay Busy. Unavailable and OnHold map to InCall, Ringinuse
			// maps to Ringing.
			ApplicationStatus newStatus = ApplicationStatus.Busy;
			switch (e.Status)
			{
				case (int)AsteriskStatusValues.Not_Inuse:
					newStatus = ApplicationStatus.LoggedIn;
					break;

				case (int)AsteriskStatusValues.Inuse:
					newStatus = ApplicationStatus.InCall;
					break;
				case (int)AsteriskStatusValues.Busy:
					newStatus = ApplicationStatus.Busy;
					break;
				case (int)AsteriskStatusValues.Unavailable:
					newStatus = ApplicationStatus.InCall;
					break;
				case (int)AsteriskStatusValues.Ringing:
					newStatus = ApplicationStatus.Ringing;
					break;
				case (int)AsteriskStatusValues.Ringinuse:
					newStatus = ApplicationStatus.Ringing;
					break;
				case (int)AsteriskStatusValues.OnHold:
					newStatus = ApplicationStatus.InCall;
					break;
			}

			// The own-extension event and the monitored-extension events below are not exclusive;
			// one ExtensionStatus event can raise ExtensionStateChanged twice.
			if (asteriskEventFilter.IsAboutMe(e))
			{
				if (ExtensionStateChanged != null)
				{
					ExtensionStateChanged(this, new ExtensionStateChangedEventArgs(e.Exten, newStatus, true));
				}
			}

			// Check If an extension being monitored changed its state
			string sourceExtension = asteriskEventFilter.IsEventAboutMonitoredExtension(e);
			if (sourceExtension != null)
			{
				// The monitored events fire only when the event's Exten equals the extension
				// returned by the filter.
				if (Operators.CompareString(e.Exten, sourceExtension, false) == 0)
				{
					if (MonitoredExtensionStateChanged != null)
					{
						MonitoredExtensionStateChanged(this, new MonitoredExtensionStatusChangedEventArgs(sourceExtension, e, StateManager.StatusChangedType.ByNewState));
					}
					if (ExtensionStateChanged != null)
					{
						ExtensionStateChanged(this, new ExtensionStateChangedEventArgs(e.Exten, newStatus, false));
					}
				}
			}
		}

		private void Monitoring_Connection(object sender, ConnectionStateEvent e)
		{
			// Connection state is read from the connection itself, not from the event, and counts
			// as false if the connection has been released.
			bool isConnected = currentAsteriskConnection != null && currentAsteriskConnection.IsConnected();
			if (ConnectionStatusChanged != null)
			{
				ConnectionStatusChanged(this, new ConnectionStatusChangedEventArgs(isConnected, e));
			}
		}

		private void Monitoring_Originate(object sender, OriginateResponseEvent e)
		{
			// An originate response is always logged as an outgoing call, before listeners are
			// told.
			bririnexCallLogger?.LogCallRegistration(e, StateManager.CallDirection.CallOut);
			if (OriginateResponseReceived != null)
			{
				OriginateResponseReceived(this, new OriginateResponseReceivedEventArgs(e));
			}
		}

		private void Monitoring_DBGetResponse(object sender, DBGetResponseEvent e)
		{
			// The flash panel is the manager's, which shows the extension busy on this event.
			if (e.Val == "YES" && ExtensionStateChanged != null)
			{
				ExtensionStateChanged(this, new ExtensionStateChangedEventArgs(e.Key, ApplicationStatus.Busy, false));
			}
		}

		private void Monitoring_Dial(object sender, DialEvent e)
		{
			// Dial "End" subevents, in any case, are dropped before any logging or events.
			if (!string.IsNullOrEmpty(e.SubEvent) && (Operators.CompareString(e.SubEvent.ToLower(), "end", false) == 0))
			{
				return;
			}

			// The monitored-extension event is raised whatever the OnlyOwnExtensionEvents setting
			// is.
			string sourceExtension = asteriskEventFilter.IsEventAboutMonitoredExtension(e);
			if (!string.IsNullOrEmpty(sourceExtension))
			{
				if (MonitoredExtensionStateChanged != null)
				{
					MonitoredExtensionStateChanged(this, new MonitoredExtensionStatusChangedEventArgs(sourceExtension, e, StateManager.StatusChangedType.ByDial));
				}
			}

			string eventuser = "";
			// A connection built from the event's source host and port is passed to both filter
			// checks. eventuser goes by reference to both, so the value reported is whatever the
			// filter last wrote.
			var dbConnection = new BRIRINEXConnection(e.Source.Hostname, e.Source.Port);
			string extensionSrc = GenericFunctions.GetValueFromMultiversionObject(e.Src, e.Channel, true);
			bool isOwnExtensionDst = asteriskEventFilter.IsAboutMe(ref dbConnection, e.Destination, ref eventuser);
			bool isOwnExtensionSrc = asteriskEventFilter.IsAboutMe(ref dbConnection, extensionSrc, ref eventuser);

			// With OnlyOwnExtensionEvents off, every Dial passes, and a call where neither side is
			// own keeps Undefined. The destination is tested first, so a call between two own
			// extensions counts as CallIn.
			if (!BRIRINEX.My.MySettingsProperty.Settings.OnlyOwnExtensionEvents | isOwnExtensionDst | isOwnExtensionSrc)
			{
				StateManager.CallDirection callDirection = StateManager.CallDirection.Undefined;
				if (isOwnExtensionDst)
				{
					callDirection = StateManager.CallDirection.CallIn;
				}
				else if (isOwnExtensionSrc)
				{
					callDirection = StateManager.CallDirection.CallOut;
				}

				bririnexCallLogger?.LogCallRegistration(e, callDirection);
				string exten = GenericFunctions.GetValueFromMultiversionObject(e.CallerId, e.CallerIdNum, true);
				
				if (OwnExtensionStateChanged != null)
				{
					OwnExtensionStateChanged(this, new OwnExtensionStateChangedEventArgs(eventuser, exten, e.CallerIdName, callDirection, e, StateManager.StatusChangedType.ByDial));
				}
			}
		}

		private void Monitoring_NewState(object sender, NewStateEvent e)
		{
			string sourceExtension = asteriskEventFilter.IsEventAboutMonitoredExtension(e);

			string eventuser = "";
			if (!BRIRINEX.My.MySettingsProperty.Settings.OnlyOwnExtensionEvents || asteriskEventFilter.IsEventAboutMe(e, ref eventuser))
			{
				var callDirection = StateManager.CallDirection.Undefined;
				string eChannelStateDesc = GenericFunctions.GetValueFromMultiversionObject(e.State, e.ChannelStateDesc, true);
				string exten = GenericFunctions.GetValueFromMultiversionObject(e.CallerId, e.CallerIdNum, true);
				// Direction follows the channel state: Ringing (5) is CallIn and Ring (4) is
				// CallOut. For example, ChannelState "4" with an empty description still gives
				// CallOut. Any other state stays Undefined.
				if (Operators.CompareString(eChannelStateDesc, "Ringing", false) == 0 || Operators.CompareString(e.ChannelState, "5", false) == 0)
				{
					callDirection = StateManager.CallDirection.CallIn;
				}
				else if (Operators.CompareString(eChannelStateDesc, "Ring", false) == 0 || Operators.CompareString(e.ChannelState, "4", false) == 0)
				{
					callDirection = StateManager.CallDirection.CallOut;
				}
				else if ((Operators.CompareString(eChannelStateDesc, "Up", false) == 0 || Operators.CompareString(e.ChannelState, "6", false) == 0) && bririnexCallLogger != null)
				{
					// Up (6) says nothing about direction, so the direction recorded earlier for
					// the same UniqueId is reused; without a call log it stays Undefined.
					callDirection = (StateManager.CallDirection)bririnexCallLogger.GetCallDirection(e.UniqueId);
				}

				// The state is logged after the direction lookup, so the Up lookup sees only rows
				// recorded earlier.
				bririnexCallLogger?.LogStateChange(e);
				if (OwnExtensionStateChanged != null)
				{
					OwnExtensionStateChanged(this, new OwnExtensionStateChangedEventArgs(eventuser, exten, e.CallerIdName, callDirection, e, StateManager.StatusChangedType.ByNewState));
				}
			}
		}

		private void Monitoring_Hangup(object sender, HangupEvent e)
		{
			string sourceExtension = asteriskEventFilter.IsEventAboutMonitoredExtension(e);
			if (!string.IsNullOrEmpty(sourceExtension))
			{
				if (MonitoredExtensionStateChanged != null)
				{
					MonitoredExtensionStateChanged(this, new MonitoredExtensionStatusChangedEventArgs(sourceExtension, e, StateManager.StatusChangedType.ByHangup));
				}
			}

			string eventuser = "";
			if (!BRIRINEX.My.MySettingsProperty.Settings.OnlyOwnExtensionEvents || asteriskEventFilter.IsEventAboutMe(e, ref eventuser))
			{
				var callDirection = StateManager.CallDirection.Undefined;
				// The direction comes from the first Dial recorded for this UniqueId. Without a
				// logger or a matching row it stays Undefined.
				var callDirectionData = bririnexCallLogger?.FindFirstDialByAsteriskID(e.UniqueId);
				if (callDirectionData != null)
				{
					try
					{
						callDirection = (StateManager.CallDirection)callDirectionData["calldirection"];
					}
					catch (Exception)
					{
						// A stored value that cannot be cast to CallDirection, such as a database
						// null, is treated as Undefined.
						callDirection = StateManager.CallDirection.Undefined;
					}
				}

				// Logged before listeners are notified, matching the order used for NewState.
				bririnexCallLogger?.LogStateChange(e);
				string exten = GenericFunctions.GetValueFromMultiversionObject(e.CallerId, e.CallerIdNum, true);
				if (OwnExtensionStateChanged != null)
				{
					OwnExtensionStateChanged(this, new OwnExtensionStateChangedEventArgs(eventuser, exten, e.CallerIdName, callDirection, e, StateManager.StatusChangedType.ByHangup));
				}
			}
		}
	}
}
