/*
 * Gathers contacts on a background worker from Outlook and from an XML file or web address, each
 * switched on in settings, merges them into one table and serves filtered copies of it. Call
 * LoadContactsData first. Status stays Loading until the worker finishes and becomes Loaded only
 * after an error-free load, and GetContacts returns null before that. Failures reach callers only
 * through the LoadError event, which is raised from the completion handler.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.ComponentModel;
using BRIRINEX.My.Resources;
using System.Data.SqlClient;
using System.Net;
namespace BRIRINEX {
	public class Contacts {
		/// <summary>
		/// Holds one error message; HasError is true for any non-empty message, so a null or empty
		/// message means success.
		/// </summary>
		public class ErrorReturn {
			private string errorMessage;
			public ErrorReturn(string errorMessage = "") {
				this.errorMessage = errorMessage;
			}
			public bool HasError {
				get { return !string.IsNullOrEmpty(this.ErrorMessage); }
			}
			public override string ToString() {
				return this.ErrorMessage;
			}
			#region Properties

			public string ErrorMessage {
				get {
					return this.errorMessage;
				}
				set {
					this.errorMessage = value;
				}
			}
			#endregion

		}
		/// <summary>
		/// Carries the result from the worker thread to the completion handler; ErrorInfo starts
		/// with an empty message, so HasError stays false until a source fails.
		/// </summary>
		private class LoadReturnData {
			public DataView Data; //Contains the data from the contacts sources
			public readonly ErrorReturn ErrorInfo; //Contains some additional information about how the laoding went
			public LoadReturnData() {
				this.ErrorInfo = new ErrorReturn("");
			}
		}
		private System.ComponentModel.BackgroundWorker _loader;
		/// <summary>
		/// The setter detaches both handlers from the previous worker before attaching them to the
		/// new one. Removal works with freshly created delegates because delegates compare equal by
		/// target and method.
		/// </summary>
		private System.ComponentModel.BackgroundWorker loader {
			get {
				return this._loader;
			}
			set {
				DoWorkEventHandler _Loader_DoWork = new DoWorkEventHandler(Loader_DoWork);
				RunWorkerCompletedEventHandler _Loader_RunWorkerCompleted = new RunWorkerCompletedEventHandler(Loader_RunWorkerCompleted);

				if ((this._loader != null)) {
					this._loader.DoWork -= _Loader_DoWork;
					this._loader.RunWorkerCompleted -= _Loader_RunWorkerCompleted;
				}
				this._loader = value;
				if ((this._loader != null)) {
					this._loader.DoWork += _Loader_DoWork;
					this._loader.RunWorkerCompleted += _Loader_RunWorkerCompleted;
				}
			}
		}
		private System.Data.DataView mContacts; //DataView with the contacts information. This contains all the eligble data.

		private BRIRINEX.Enums.ContactDatastoreState mState;
		public Contacts() {
			this.mState = BRIRINEX.Enums.ContactDatastoreState.Empty;
		}
		#region Loader

		public delegate void LoadErrorEventHandler(string message);
		public event LoadErrorEventHandler LoadError;
		#endregion

		#region "Properties"

		public BRIRINEX.Enums.ContactDatastoreState Status {
			get { return this.mState; }
		}
		/// <summary>
		/// Example: " +31 (20) 123-45 " is trimmed, loses spaces, dashes and brackets to become
		/// "+312012345", and the plus turns into "00", giving "00312012345". Null gives an empty
		/// string.
		/// </summary>
		public static string FixPhoneNumber(string inphone) {
			if(inphone == null) {
				return "";
			}
			System.Text.StringBuilder sb = new System.Text.StringBuilder(inphone.Trim());
			sb.Replace(" ", "");
			sb.Replace("-", "");
			sb.Replace("(", "");
			sb.Replace(")", "");
			sb.Replace("+", "00");
			return sb.ToString();
		}
		#endregion

		#region "Loading and getting the contacts"

		/// <summary>
		/// Both sources start from this same shape, so the final Merge lines the columns up by
		/// name.
		/// </summary>
		private static DataSet GetBaseDatasetStucture() {
			DataSet ds = new DataSet("Contacts");
			DataTable dtContacts = new DataTable("Contact");
			dtContacts.Columns.Add("Name", typeof(string));
			dtContacts.Columns.Add("Company", typeof(string));
			dtContacts.Columns.Add("Numbers", typeof(NumberInfo[]));
			dtContacts.Columns.Add("Keywords", typeof(string));
			ds.Tables.Add(dtContacts);
			return ds;
		}
		/// <summary>
		/// Outlook rows go into one table and URI rows into a second, which is then merged into the
		/// first. Each source's failure is caught and kept as text in ErrorInfo, so one failing
		/// source does not stop the other from loading.
		/// </summary>
		private LoadReturnData LoadData() {
			//Load ALL data from the available datasources, expect one of them to be empty!
			LoadReturnData returnData = new LoadReturnData();
			DataSet dsOutlookContacts = GetBaseDatasetStucture();
			#region Import outlook contacts

			if(My.MySettingsProperty.Settings.ContactsImportFromOutlook) {
				//Import the contacts from the local outlook
				dsOutlookContacts.Tables["Contact"].BeginLoadData();
				try {
					DataTable outlookTable = dsOutlookContacts.Tables["Contact"];
					BRIRINEX.OutlookIntegration.GetContacts(ref outlookTable);

				} catch(Exception ex) {
					returnData.ErrorInfo.ErrorMessage = "Error while loading contacts from Microsoft Outlook. (" + ex.Message + ")";
				}
				// Kept outside the try so load mode ends even when the Outlook import throws.
				dsOutlookContacts.Tables["Contact"].EndLoadData();
			}
			#endregion
			#region Import file or uri contacts

			DataSet dsURIContacts = GetBaseDatasetStucture();
			if(My.MySettingsProperty.Settings.ContactsImportURIenabled) {
				//Import the contacts from the web
				try {
					//Load supplied dataset into the dataview
					string targetUrlOrFile = My.MySettingsProperty.Settings.ContactsImportURI;
					ReadContactsToDS(targetUrlOrFile, ref dsURIContacts);

					DataView dv = new DataView(dsURIContacts.Tables["Contact"]);
					// Keeps only URI contacts that have numbers: the filtered copy replaces the
					// table's contents.
					dv.RowFilter = "Numbers IS NOT NULL";
					var contactsWithNumbers = dv.ToTable();
					dsURIContacts.Tables["Contact"].Clear();
					dsURIContacts.Tables["Contact"].Merge(contactsWithNumbers);
				} catch(Exception ex) {
					// Appending keeps any Outlook message already recorded.
					returnData.ErrorInfo.ErrorMessage += "Error while loading contacts from specified URI. (" + ex.Message + ")";
				}
			}
			//Merge the resulting tables outlook/URI/File
			dsOutlookContacts.Tables["Contact"].Merge(dsURIContacts.Tables["Contact"]);
			#endregion

			returnData.Data = new DataView(dsOutlookContacts.Tables["Contact"]);

			return returnData;
		}
		/// <summary>
		/// WebRequest.Create chooses its handler by URI scheme, so an http address and a file URI
		/// both work. DTD processing is prohibited and no resolver is set, so the XML cannot pull
		/// in external entities. Any failure is rethrown with the URL in its message and the
		/// original as the inner exception.
		/// </summary>
		private void ReadContactsToDS(string url, ref DataSet dsContainer) {
			try {
				using(WebResponse response = WebRequest.Create(url).GetResponse()) {
					System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
					settings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
					settings.XmlResolver = null;
					using(System.Xml.XmlReader reader = System.Xml.XmlReader.Create(response.GetResponseStream(), settings)) {
						dsContainer.Tables["Contact"].BeginLoadData();
						dsContainer.ReadXml(reader);
						dsContainer.Tables["Contact"].EndLoadData();
					}
				}
			} catch(Exception ex) {
				throw new Exception(string.Format("Unable to load file {0}; {1}", url, ex.Message), ex);
			}
		}
		/// <summary>
		/// Returns at once; Status stays Loading until Loader_RunWorkerCompleted runs. A fresh
		/// worker is assigned on every call through loader so its handlers get attached.
		/// </summary>
		public void LoadContactsData() {
			this.mState = BRIRINEX.Enums.ContactDatastoreState.Loading;
			this.loader = new System.ComponentModel.BackgroundWorker();
			this.loader.WorkerReportsProgress = false;
			this.loader.WorkerSupportsCancellation = false;
			this.loader.RunWorkerAsync();
		}
		/// <summary>
		/// Returns null unless Status is Loaded and data exists. The cleaned filter is matched as a
		/// substring of Name, Keywords or Company; "ann" becomes "Name LIKE '%ann%' or Keywords
		/// LIKE '%ann%' or Company LIKE '%ann%'". ToTable returns a copy of the matching rows, and
		/// the filter stays on the shared view until the next call.
		/// </summary>
		public DataTable GetContacts(string filter = "") {
			if(this.Status == BRIRINEX.Enums.ContactDatastoreState.Loaded) {
				if(Information.IsNothing(mContacts)) {
					return null;
				} else {
					filter = ClearFilterExpression(filter);

					if(!String.IsNullOrEmpty(filter)) {
						mContacts.RowFilter = "Name LIKE '%" + filter + "%' or Keywords LIKE '%" + filter + "%' or Company LIKE '%" + filter + "%'";
					} else {
						mContacts.RowFilter = "";
					}
					return mContacts.ToTable();
				}
			} else {
				return null;
			}
		}
		/// <summary>
		/// Doubling single quotes keeps the text inside the quoted LIKE literal, and % and * are
		/// removed because they act as wildcards there: "O'Neil*" becomes "O''Neil".
		/// </summary>
		private static string ClearFilterExpression(string expression) {
			string tmp = Strings.Replace(expression, "'", "''");
			return tmp.Replace("%", "").Replace("*", "");
		}
		private void Loader_DoWork(object sender, DoWorkEventArgs e) {
			e.Result = LoadData();
		}
		/// <summary>
		/// e.Error is set when LoadData itself threw. If any source recorded an error, only its
		/// message is raised, the data is not kept and Status stays as it was. A clean result is
		/// stored, and Status becomes Loaded.
		/// </summary>
		private void Loader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if(!(e.Error == null)) {
				if(this.LoadError != null) {
					this.LoadError(e.Error.Message);
				}
			} else {
				LoadReturnData finalresult = (LoadReturnData)e.Result;
				if(finalresult.ErrorInfo.HasError) {
					if(this.LoadError != null) {
						this.LoadError(finalresult.ErrorInfo.ErrorMessage);
					}
				} else {
					if(!e.Cancelled) {
						mContacts = finalresult.Data;
						this.mState = BRIRINEX.Enums.ContactDatastoreState.Loaded;
					} else {
						this.mContacts = null;
						this.mState = BRIRINEX.Enums.ContactDatastoreState.Empty;
					}
				}
			}
		}
		#endregion
	}
}
