// BRIRINEXCallInformation-Classes.cs

using System;
using System.Collections.Generic;
using System.Text;
using A = AsterNET.Manager.Event;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BRIRINEX.Enums;

namespace BRIRINEX
{
	// creapfähigte Klasse, die neben den nötigen Data der anrufenden und angerufenen Partei auch alle eingehenden AnrufEvents als flow dokumentiert
	public class CallInformation
	{

		#region "Klassenprivaten Variablendeklarationen"

		/// <summary>
		/// The four party fields are readonly and fixed by the constructor, so a call's source and
		/// destination cannot change after it is created.
		/// </summary>
		private readonly string sourceExtension;
		private readonly string sourceID;
		private readonly string destinationExtension;
		private readonly string destinationID;
		/// <summary>
		/// Both timestamps stay at default(DateTime) until the first AddEvent call, and ToString
		/// prints that default for a call with no events.
		/// </summary>
		private DateTime timeOfFirst;
		private DateTime timeOfLast;
		private BRIRINEXCallStatus currentStatus;

		/// <summary>
		/// Keeps the added events in the order AddEvent receives them; outside code sees only their
		/// count, through ToString.
		/// </summary>
		private readonly List<A.ManagerEvent> looCallFlow;

		#endregion

        #region "Public Interface"

        #region "Properties"
        public BRIRINEXCallStatus CallStatus 
		{
			get { return currentStatus; }
			set { currentStatus = value;}
		}

		public string DestinationExtension { get { return destinationExtension; } }
		public string DestinationID { get { return destinationID; } }
		public string SourceExtension { get { return sourceExtension; } }
		public string SourceID { get { return sourceID; } }
		#endregion

		#region "Constructor"

		public CallInformation (string source, string sourceID, string destination, string destinationID)
		{
			sourceExtension = source;
			this.sourceID = sourceID;
			destinationExtension = destination;
			this.destinationID = destinationID;
			// Every new call starts as Undefined; CallStatus is the only value callers can change
			// later.
			currentStatus = BRIRINEXCallStatus.Undefined;
			looCallFlow = new List<A.ManagerEvent>();
		}
		#endregion

		#region "Events"

		/// <summary>
		/// The start time is set only while the list is empty, so the first call sets both times to
		/// the same value and later calls move only timeOfLast. Times are not compared, so an
		/// earlier date passed later still becomes the last time.
		/// </summary>
		public void AddEvent(A.ManagerEvent eventToAdd, DateTime dateReceived)
		{
			//If this is the first entry
			if (looCallFlow.Count <= 0) {
				timeOfFirst = dateReceived;
			}

			timeOfLast = dateReceived;
			looCallFlow.Add(eventToAdd);
		}

		#endregion

		// Methods
		#region "Methods"
		public override string ToString() {

			// Null party strings concatenate as empty text; if anything throws, the fallback is
			// the default object string.
			try {
				StringBuilder str = new StringBuilder("{");

				str.Append("SourceExtension=\"" + SourceExtension + "\", ");
				str.Append("SourceID=\"" + SourceID + "\", ");
				str.Append("DestinationExtension=\"" + DestinationExtension + "\", ");
				str.Append("DestinationID=\"" + DestinationID + "\", ");
				str.Append("TimeOfFirstEvent=\"" + timeOfFirst.ToString() + "\", ");
				str.Append("TimeOfLastEvent=\"" + timeOfLast.ToString() + "\", ");
				str.Append("CurrentStatus=\"" + currentStatus.ToString() + "\", ");
				str.Append("looCallFlow contains \"" + Conversions.ToString(looCallFlow.Count) + "\" elements");

				str.Append("}");

				return str.ToString();
			} catch (Exception) {
				return base.ToString();
			}
		}
		#endregion

        #endregion "Public Interface"
    }

	public class CallLeg
	{

		#region "Constant declaration"

		private const string Spacer = " ";
		private const string OpeningTag = "<";
		private const string ClosingTag = ">";

		#endregion "Constant declaration"

		#region "Properties"

		/// <summary>
		/// Telephone Number either for inbound or outbound call
		/// </summary>
		public string LegID { get; set; }

		public string LegName { get; set; }

		#endregion "Properties"

		#region "Constructors"

		/// <summary>
		/// The name defaults to empty, so a leg built with only an ID prints as that bare ID.
		/// </summary>
		public CallLeg (string id, string name = "")
		{
			this.LegID = id;
			this.LegName = name;
		}


		#endregion "Constructors"

		#region "Methods"

		/// <summary>
		/// With name "Reception" and ID "100" the result is "Reception &lt;100&gt;"; with only the
		/// ID it is "100"; with only the name it is "Reception"; with neither, null or empty, it is
		/// an empty string.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(this.LegName) && !string.IsNullOrEmpty(this.LegID)) {
				return this.LegName + Spacer + OpeningTag + this.LegID + ClosingTag;
			} else if (string.IsNullOrEmpty(this.LegName) && (!string.IsNullOrEmpty(this.LegID))) {
				return this.LegID;
			} else if (!string.IsNullOrEmpty(this.LegName) && (string.IsNullOrEmpty(this.LegID))) {
				return this.LegName;
			} else {
				return string.Empty;
			}

		}

		#endregion "Methods"

	}

}
