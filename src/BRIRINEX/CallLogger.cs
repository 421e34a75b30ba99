/*
 * Writes Asterisk call activity (originate actions, dial and originate-response registrations,
 * channel state changes and hangups) into the database held by a cDatabase, and reads those
 * records back by call ID. Every statement starts as SQL text from the resources, whose %%_tag_%%
 * placeholders are filled one by one by SQLReplace before the finished string goes to the data
 * layer. The public Log overloads flatten each AsterNET object into plain fields plus an XML copy
 * of the whole object, and hand them to one private writer per table. The writers log database
 * failures as warnings and swallow them. Lookups either let errors reach the caller or fall back
 * to null or -1, depending on the data-layer call they use.
 */
using System;
using System.Linq;
using System.Data;
using BRIRINEX;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using BRIRINEX.SerializableDatatypes;
using AsterNET.Manager.Event;
using AsterNET.Manager.Action;


namespace BRIRINEX
{
    public class CallLogger
    {
        /// <summary>
        /// Shared by every lookup and writer; it stays null after the parameterless constructor, so
        /// DataLayer must be set before any other call.
        /// </summary>
        private cDatabase dataLayer;
        public delegate void NewLogEntryEventHandler(object sender, CallLoggerEventArgs e);
        public event NewLogEntryEventHandler NewLogEntry;

        public CallLogger(){}
        public CallLogger(cDatabase aDataLayer)
        {
            dataLayer = aDataLayer;
        }

        public cDatabase DataLayer
        {
            get
            {
                return dataLayer;
            }
            set
            {
                dataLayer = value;
            }
        }

        /// <summary>
        /// Fills one placeholder, written in the SQL as %%_tag_%%, with the value after doubling
        /// each single quote, as SQL string literals require; null becomes an empty string. For
        /// example, tag callid with O'Neil turns %%_callid_%% into O''Neil. The closing _%% keeps
        /// tags that share a prefix apart, so filling source leaves %%_sourceid_%% untouched.
        /// </summary>
        private string SQLReplace(string inSql, string tagToReplace, string textToReplaceWith)
        {
            if (textToReplaceWith == null)
                textToReplaceWith = string.Empty;

            return inSql.Replace("%%_" + tagToReplace + "_%%", textToReplaceWith.Replace("'", "''"));
        }


        /// <summary>
        /// Runs with throwException set, so the data layer has no catch and any database exception
        /// reaches the caller instead of a null result.
        /// </summary>
        public DataSet FindDialByAsteriskID(string asteriskID)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_SELECT_CalllogByAsteriskid;
            sql = this.SQLReplace(sql, "callid", (asteriskID));
            return dataLayer.ExecuteQuery(sql, true);
        }

        /// <summary>
        /// Same as FindDialByAsteriskID but uses the hangup variant of the stored query.
        /// </summary>
        public DataSet FindDialByAsteriskIDForHangup(string asteriskID)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_SELECT_CalllogByAsteriskidForHangup;
            sql = this.SQLReplace(sql, "callid", (asteriskID));
            return dataLayer.ExecuteQuery(sql, true);
        }

        /// <summary>
        /// Returns only the first row, or null when nothing matches or the query fails, because
        /// GetFirstRow runs the query with SQLite errors swallowed.
        /// </summary>
        public DataRow FindFirstDialByAsteriskID(string asteriskID)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_SELECT_CalllogByAsteriskid;
            sql = this.SQLReplace(sql, "callid", (asteriskID));
            return dataLayer.GetFirstRow(sql);
        }

        public DataRow FindFirstDialByAsteriskIDForHangup(string asteriskID)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_SELECT_CalllogByAsteriskidForHangup;
            sql = this.SQLReplace(sql, "callid", (asteriskID));
            return dataLayer.GetFirstRow(sql);
        }

        /// <summary>
        /// True only when a row exists and its UpDetected value converts to true; false is passed
        /// as the fallback for the conversion, and a missing row also yields false.
        /// </summary>
        public bool CallHasUpEvent(string asteriskID)
        {
            DataRow dialEvent = FindFirstDialByAsteriskIDForHangup(asteriskID);
            return (dialEvent != null && (TTT.database.Generic.dBool(dialEvent["UpDetected"], false) == true));
        }

        /// <summary>
        /// Returns -1 when the query yields no row or hits an SQLite error, a value no real count
        /// can equal.
        /// </summary>
        public int CountDialRecordsByAsteriskID(string asteriskID)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_SELECT_COUNT_CalllogsWithID;
            sql = this.SQLReplace(sql, "callid", (asteriskID));
            return dataLayer.GetFirstField<int>(sql, -1);
        }

        /// <summary>
        /// Moves a record from the ID in ADATID to the Asterisk one only when exactly one record
        /// holds the old ID, so zero matches, duplicates or a failed count (-1) leave the table
        /// alone and return false. It returns true only if the update touched exactly one row;
        /// database exceptions from the update are not caught here.
        /// </summary>
        public bool UpdateDialByADATID(string ADATID, string asteriskID)
        {
            if (CountDialRecordsByAsteriskID(ADATID) == 1)
            {
                string sql = BRIRINEX.My.Resources.Resources.SQL_UPDATE_UpdateBririnexID;
                sql = this.SQLReplace(sql, "new_callid", (asteriskID));
                sql = this.SQLReplace(sql, "old_callid", (ADATID));
                return dataLayer.ExecuteNonQuery(sql, true) == 1;
            }
            return false;
        }

        /// <summary>
        /// The insert is built before the try, so only the database call's failures are caught; an
        /// exception while serializing the action reaches the caller.
        /// </summary>
        public void LogOriginate(OriginateAction originate)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_Insert_DialedNumbers;
            // The time stamp is taken at logging time, not from the action, in the same text
            // format the other writers use.
            sql = this.SQLReplace(sql, "datereceived", (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            sql = this.SQLReplace(sql, "from", (originate.CallerId));
            sql = this.SQLReplace(sql, "to", (originate.Exten));
            sql = this.SQLReplace(sql, "channel", (originate.Channel));
            // The succes column is always written empty here.
            sql = this.SQLReplace(sql, "succes", (""));
            sql = this.SQLReplace(sql, "rawobject", (this.SerializeAsteriskAction(originate)));

            // The full SQL is written to the log as information before execution, so it is
            // recorded even when the insert then fails.
            BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry("Info", sql, EventLogEntryType.Information);

            try
            {
                dataLayer.ExecuteNonQuery(sql, true);
            }
            catch (Exception ex)
            {
                BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry(
                        "Failed to log originate",
                        "Exception: " + ex.ToString(),
                        EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// InternalActionId fills the source-ID slot and UniqueId the destination-ID slot, so an
        /// originate response lands in the same columns that a dial event fills with its source and
        /// destination IDs.
        /// </summary>
        public void LogCallRegistration(OriginateResponseEvent responseEvent, Enums.StateManager.CallDirection aCallDirection)
        {
            string from = GenericFunctions.GetValueFromMultiversionObject(responseEvent.CallerId, responseEvent.CallerIdNum, true);
            LogCallRegistration(
                    responseEvent.DateReceived,
                    responseEvent.Channel,
                    responseEvent.InternalActionId,
                    responseEvent.Exten,
                    responseEvent.UniqueId,
                    from,
                    responseEvent.CallerIdName, 
                    aCallDirection, 
                    this.SerializeAsteriskEvent(responseEvent));
        }

        /// <summary>
        /// The caller ID, source channel and source unique ID are each chosen between two event
        /// fields by GetValueFromMultiversionObject; the destination and its unique ID are taken
        /// directly.
        /// </summary>
        public void LogCallRegistration(DialEvent dialevent, Enums.StateManager.CallDirection aCallDirection)
        {
            string from = GenericFunctions.GetValueFromMultiversionObject(dialevent.CallerId, dialevent.CallerIdNum, true);
            string source = GenericFunctions.GetValueFromMultiversionObject(dialevent.Src, dialevent.Channel, true);
            string sourceid = GenericFunctions.GetValueFromMultiversionObject(dialevent.SrcUniqueId, dialevent.UniqueId, true);
            LogCallRegistration(
                dialevent.DateReceived,
                source,
                sourceid,
                dialevent.Destination,
                dialevent.DestUniqueId,
                from,
                dialevent.CallerIdName, 
                aCallDirection,
                this.SerializeAsteriskEvent(dialevent));
        }

        /// <summary>
        /// Shared writer for both registration overloads; failures are logged as warnings and not
        /// rethrown, so a lost registration only shows up in the log.
        /// </summary>
        private void LogCallRegistration(DateTime datereceived, string source, string sourceid, string destination, string destinationid, string callerid, string callername, Enums.StateManager.CallDirection calldirection, string rawobject)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_Insert_CallRegistration;
            sql = this.SQLReplace(sql, "datereceived", (datereceived.ToString("yyyy-MM-dd HH:mm:ss")));
            sql = this.SQLReplace(sql, "source", (source));
            sql = this.SQLReplace(sql, "sourceid", (sourceid));
            sql = this.SQLReplace(sql, "destination", (destination));
            sql = this.SQLReplace(sql, "destinationid", (destinationid));
            sql = this.SQLReplace(sql, "callerid", (callerid));
            sql = this.SQLReplace(sql, "callername", (callername));
            // The direction is stored as its integer enum value, not its name.
            sql = this.SQLReplace(sql, "calldirection", (System.Convert.ToString((int)calldirection)));
            sql = this.SQLReplace(sql, "rawobject", (rawobject));

            BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry("Info", sql, EventLogEntryType.Information);

            try
            {
                dataLayer.ExecuteNonQuery(sql, true);
            }
            catch (Exception ex)
            {
                BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry(
                        "Failed to log call registration",
                        "Exception: " + ex.ToString(),
                        EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// The stored state comes from State or ChannelStateDesc, whichever
        /// GetValueFromMultiversionObject picks.
        /// </summary>
        public void LogStateChange(NewStateEvent stateEvent)
        {
            string channelstate = GenericFunctions.GetValueFromMultiversionObject(stateEvent.State, stateEvent.ChannelStateDesc, true);
            string callerid = GenericFunctions.GetValueFromMultiversionObject(stateEvent.CallerId, stateEvent.CallerIdNum, true);
            LogStateChange(stateEvent.DateReceived,
                stateEvent.UniqueId,
                stateEvent.Channel,
                callerid,
                stateEvent.CallerIdName,
                channelstate,
                this.SerializeAsteriskEvent(stateEvent));
        }

        /// <summary>
        /// Hangups go into the same state table as channel state changes, with the fixed state text
        /// hangup.
        /// </summary>
        public void LogStateChange(HangupEvent hangupEvent)
        {
            string callerid = GenericFunctions.GetValueFromMultiversionObject(hangupEvent.CallerId, hangupEvent.CallerIdNum, true);
            LogStateChange(
                hangupEvent.DateReceived,
                hangupEvent.UniqueId,
                hangupEvent.Channel,
                callerid,
                hangupEvent.CallerIdName,
                "hangup",
                this.SerializeAsteriskEvent(hangupEvent));
        }

        /// <summary>
        /// Unlike the other two writers, it does not log its SQL beforehand; only failures are
        /// logged, with the state name in the title so a failed hangup can be told from a failed
        /// state change.
        /// </summary>
        private void LogStateChange(DateTime datereceived, string uniqueid, string channel, string callerid, string callername, string channelstate, string rawobject)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_Insert_StateRegistration;
            sql = this.SQLReplace(sql, "datereceived", (datereceived.ToString("yyyy-MM-dd HH:mm:ss")));
            sql = this.SQLReplace(sql, "uniqueid", (uniqueid));
            sql = this.SQLReplace(sql, "channel", (channel));
            sql = this.SQLReplace(sql, "callerid", (callerid));
            sql = this.SQLReplace(sql, "callername", (callername));
            sql = this.SQLReplace(sql, "channelstate", (channelstate));
            sql = this.SQLReplace(sql, "rawobject", (rawobject));

            try
            {
                dataLayer.ExecuteNonQuery(sql, true);
            }
            catch (Exception ex)
            {
                BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry(
                        "Failed to log state change (" + channelstate + " event)",
                        "Exception: " + ex.ToString(),
                        EventLogEntryType.Warning);
            }
        }

        /// <summary>
        /// Returns -1 when no row is found or the query fails; otherwise it returns the first field
        /// of the first row as an int.
        /// </summary>
        public int GetCallDirection(string asteriskID)
        {
            string sql = BRIRINEX.My.Resources.Resources.SQL_SELECT_CallDirectionByAsteriskID;
            sql = this.SQLReplace(sql, "callid", asteriskID);
            return dataLayer.GetFirstField<int>(sql, -1);
        }

        /// <summary>
        /// Serialize an OriginateAction to string
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private string SerializeAsteriskAction(OriginateAction action)
        {
            // The action is serialized as it is, while each event overload below first copies the
            // AsterNET event into its matching Serializable wrapper through LoadByManagerEvent.
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(OriginateAction));

            serializer.Serialize(writer, action);
            return writer.ToString();
        }

        /// <summary>
        /// Serialize a DialEvent to string
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string SerializeAsteriskEvent(DialEvent e)
        {
            // A new XmlSerializer is built on every call; the XML text returned is what fills the
            // rawobject placeholder.
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableDialEvent));
            SerializableDialEvent ser = new SerializableDialEvent();
            ser.LoadByManagerEvent(e);
            serializer.Serialize(writer, ser);
            return writer.ToString();
        }

        /// <summary>
        /// Serialize an OriginateResponseEvent to string
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string SerializeAsteriskEvent(OriginateResponseEvent e)
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableOriginateResponseEvent));
            SerializableOriginateResponseEvent ser = new SerializableOriginateResponseEvent();
            ser.LoadByManagerEvent(e);
            serializer.Serialize(writer, ser);
            return writer.ToString();
        }

        /// <summary>
        /// Serialize a NewStateEvent to string
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string SerializeAsteriskEvent(NewStateEvent e)
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableNewStateEvent));
            SerializableNewStateEvent ser = new SerializableNewStateEvent();
            ser.LoadByManagerEvent(e);
            serializer.Serialize(writer, ser);
            return writer.ToString();
        }

        /// <summary>
        /// Serialize a HangupEvent to string
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string SerializeAsteriskEvent(HangupEvent e)
        {
            StringWriter writer = new StringWriter();
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableHangupEvent));
            SerializableHangupEvent ser = new SerializableHangupEvent();
            ser.LoadByManagerEvent(e);
            serializer.Serialize(writer, ser);
            return writer.ToString();
        }
    }
}
