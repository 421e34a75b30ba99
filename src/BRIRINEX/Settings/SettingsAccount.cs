/*
 * Holds one server account (server, port, credentials, context, extension and its attached lists)
 * and round-trips it through XML text. Serialize and DeSerializeString build the same
 * XmlSerializer and add the resource default namespace only when it is non-empty. Text must
 * therefore be read back under the same namespace setting it was written with. Equality covers the
 * connection and identity fields only; the monitoring, cleaning and event lists, Channel and IsNew
 * play no part.
 */
namespace BRIRINEX.Settings
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Xml;
	using System.Xml.Serialization;
	using BRIRINEX.Events;
	using BRIRINEX.My;
	using BRIRINEX.My.Resources;

	[Serializable]
	public class SettingsAccount
	{
		private SettingsMonitoringExtension[] _monitoredAccounts;
		/// <summary>
		/// NonSerialized only affects binary formatters; XmlSerializer still writes this array
		/// through the public CleaningRows property.
		/// </summary>
		[NonSerialized]
		private SettingsNumberCleaningRegex[] _cleaningRows;

		private string _server;
		private int _port;
		private int _id;
		private bool _new;
		private string _extension;
		private string _description;
		private string _username;
		private string _password;
		private string _context;

		private bool m_ListenforIncomingEvents;
		private List<UserAttachedEventDefinition> _eventcatchlist;

		/// <summary>
		/// XmlSerializer calls this constructor when reading, so a deserialized account starts with
		/// these defaults and IsNew true, which the XML cannot change because IsNew is ignored.
		/// </summary>
		public SettingsAccount()
		{
			this._port = 5038;
			this._new = true;
			this._context = "from-internal";

			this.m_ListenforIncomingEvents = true;
			this._eventcatchlist = new List<UserAttachedEventDefinition>();
		}

		/// <summary>
		/// The true set below is overwritten by isNew, so the optional argument decides: new
		/// SettingsAccount(7) gives ID 7 and IsNew false.
		/// </summary>
		public SettingsAccount(int uniqueID, bool isNew = false)
		{
			this._port = 5038;
			this._new = true;
			this._context = "from-internal";

			this.m_ListenforIncomingEvents = true;
			this._eventcatchlist = new List<UserAttachedEventDefinition>();

			this._id = uniqueID;
			this._new = isNew;
		}

		public string Server
		{
			get
			{
				return this._server;
			}
			set
			{
				this._server = value;
			}
		}

		public int Port
		{
			get
			{
				return this._port;
			}
			set
			{
				this._port = value;
			}
		}

		public int ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		[XmlIgnore()]
		public bool IsNew
		{
			get
			{
				return this._new;
			}
			set
			{
				this._new = value;
			}
		}

		public string Extension
		{
			get
			{
				return this._extension;
			}
			set
			{
				this._extension = value;
			}
		}

		public string Description
		{
			get
			{
				return this._description;
			}
			set
			{
				this._description = value;
			}
		}

		public string Username
		{
			get
			{
				return this._username;
			}
			set
			{
				this._username = value;
			}
		}

		public string Password
		{
			get
			{
				return this._password;
			}
			set
			{
				this._password = value;
			}
		}

		public string Context
		{
			get
			{
				return this._context;
			}
			set
			{
				this._context = value;
			}
		}

		public SettingsMonitoringExtension[] MonitoringExtensions
		{
			get
			{
				return this._monitoredAccounts;
			}
			set
			{
				this._monitoredAccounts = value;
			}
		}

		public SettingsNumberCleaningRegex[] CleaningRows
		{
			get
			{
				return this._cleaningRows;
			}
			set
			{
				this._cleaningRows = value;
			}
		}

		public string Serialize()
		{
			XmlSerializer s;

			if (!String.IsNullOrEmpty(Resources.URLDefaultNamespace))
			{
				s = new XmlSerializer(typeof(SettingsAccount), Resources.URLDefaultNamespace);
			}
			else
			{
				s = new XmlSerializer(typeof(SettingsAccount));
			}

			// Writing through a StringWriter makes the XML declaration name utf-16 as the
			// encoding.
			StringWriter textWriter = new StringWriter();
			s.Serialize(textWriter, this);
			return textWriter.ToString();
		}

		public static SettingsAccount DeSerializeString(String sString)
		{
			// Every failure ends in null rather than an exception, including null input, malformed
			// XML or a root in another namespace, so callers must check the result.
			try
			{
				XmlSerializer s;

				if (!String.IsNullOrEmpty(Resources.URLDefaultNamespace))
				{
					s = new XmlSerializer(typeof(SettingsAccount), Resources.URLDefaultNamespace);
				}
				else
				{
					s = new XmlSerializer(typeof(SettingsAccount));
				}

				XmlReaderSettings xmlSettings = new XmlReaderSettings();
				xmlSettings.IgnoreWhitespace = false;
				XmlReader reader = XmlReader.Create(new StringReader(sString), xmlSettings);

				SettingsAccount a = (SettingsAccount)s.Deserialize(reader);
				return a;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public List<UserAttachedEventDefinition> EventCatchList
		{
			get
			{
				return this._eventcatchlist;
			}
			set
			{
				this._eventcatchlist = value;
			}
		}

		public override String ToString()
		{
			// Null parts print as empty: Extension "201", server "pbx" and port 5038 give
			// "201@pbx:5038", and with no extension the result is "@pbx:5038".
			return this.Extension + "@" + this._server + ":" + this._port;
		}

		public override bool Equals(Object obj)
		{
			// GetType is compared exactly, so an instance of a derived type never equals a
			// SettingsAccount.
			if ((obj == null) || (this.GetType() != obj.GetType()))
			{
				return false;
			}

			SettingsAccount tmp = (SettingsAccount)obj;
			// Text comparison is ordinal and case-sensitive, and Password takes part: "PBX" and
			// "pbx" differ, while a null Server equals an empty one.
			return SameText(tmp.Server, this._server) && tmp.Port == this._port && tmp.ID == this.ID && SameText(tmp.Extension, this.Extension) && SameText(tmp.Description, this.Description) && SameText(tmp.Username, this.Username) && SameText(tmp.Password, this.Password) && SameText(tmp.Context, this.Context);
		}

		// A missing value counts as an empty one.
		private static bool SameText(string first, string second)
		{
			return String.Equals(first ?? String.Empty, second ?? String.Empty, StringComparison.Ordinal);
		}

		public string Channel { get; set; }
	}
}
