/*
 * Decides whether a raw Asterisk manager message, given as a key/value dictionary, should be
 * processed further. ContinueProcessingMessage classifies the message by which of the Event,
 * Response or Action keys it holds, and derives the function name from that key's value. It then
 * requires the type and the function to be in the configured lists, and one extension prefix to
 * start the relevant channel field. For Newstate messages it also requires one line prefix to
 * start CallerIDName. All four lists start empty and are filled by callers through the read-only
 * properties, so a new Filter rejects every message.
 */
using System.Collections.Generic;

namespace TallaLor
{
    public class Filter
    {
        private readonly List<AsteriskEventType> eventsToFilter;
        private readonly List<AsteriskFunctionType> functionsToFilter;
        private readonly System.Collections.Specialized.StringCollection extensionsToFilter;
        private readonly System.Collections.Specialized.StringCollection linesToFilter;

        #region properties

        public List<AsteriskEventType> EventsToFilter
        {
            get { return eventsToFilter; }
        }

        public System.Collections.Specialized.StringCollection ExtensionsToFilter
        {
            get { return extensionsToFilter; }
        }

        public List<AsteriskFunctionType> FunctionsToFilter
        {
            get { return functionsToFilter; }
        }

        public System.Collections.Specialized.StringCollection LinesToFilter
        {
            get { return linesToFilter; }
        }

        #endregion

        public Filter()
        {
            extensionsToFilter = new System.Collections.Specialized.StringCollection();
            eventsToFilter = new List<AsteriskEventType>();
            functionsToFilter = new List<AsteriskFunctionType>();
            linesToFilter = new System.Collections.Specialized.StringCollection();
        }

        /// <summary>
        /// Reads the value under the key GetEventType chose and maps it without regard to case. Any
        /// name other than dial, hangup, link or newstate gives Unknown, as does a message with
        /// none of those keys. So {"Event":"Hangup"} yields Hangup, while {"Response":"Success"}
        /// yields Unknown.
        /// </summary>
        private AsteriskFunctionType GetEventFunction(Dictionary<string, object> rawAsteriskMessage)
        {
            string function;

            switch (GetEventType(rawAsteriskMessage))
            {
                case AsteriskEventType.ActionType:
                    function = System.Convert.ToString(rawAsteriskMessage["Action"]).ToLower();
                    break;
                case AsteriskEventType.ResponseType:
                    function = System.Convert.ToString(rawAsteriskMessage["Response"]).ToLower();
                    break;
                case AsteriskEventType.EventType:
                    function = System.Convert.ToString(rawAsteriskMessage["Event"]).ToLower();
                    break;
                default:
                    return AsteriskFunctionType.Unknown;
            }

            switch (function.ToLower())
            {
                case "dial":
                    return AsteriskFunctionType.Dial;
                case "hangup":
                    return AsteriskFunctionType.Hangup;
                case "link":
                    return AsteriskFunctionType.Link;
                case "newstate":
                    return AsteriskFunctionType.Newstate;
                default:
                    return AsteriskFunctionType.Unknown;
            }
        }


        /// <summary>
        /// Keys are tested in the order Event, Response, Action, so a message holding both Event
        /// and Action counts as EventType. Lookup uses the dictionary's own key comparer.
        /// </summary>
        private AsteriskEventType GetEventType(Dictionary<string, object> rawAsteriskMessage)
        {
            if (rawAsteriskMessage.ContainsKey("Event"))
            {
                return AsteriskEventType.EventType;
            }
            if (rawAsteriskMessage.ContainsKey("Response"))
            {
                return AsteriskEventType.ResponseType;
            }
            if (rawAsteriskMessage.ContainsKey("Action"))
            {
                return AsteriskEventType.ActionType;
            }

            return AsteriskEventType.Unknown;
        }

        private string GetExtensionField(Dictionary<string, object> rawAsteriskMessage)
        {
            return GetExtensionField(rawAsteriskMessage, GetEventFunction(rawAsteriskMessage));
        }

        /// <summary>
        /// Returns the name of the field that holds the channel: Destination for Dial, Channel for
        /// Hangup and Newstate, "Channel1|Channel2" for Link, and an empty name otherwise. The
        /// message itself is not read.
        /// </summary>
        private string GetExtensionField(Dictionary<string, object> rawAsteriskMessage, AsteriskFunctionType functionType)
        {
            switch (functionType)
            {
                case AsteriskFunctionType.Dial:
                    return "Destination";

                case AsteriskFunctionType.Hangup:
                    return "Channel";

                case AsteriskFunctionType.Link:
                    return "Channel1|Channel2";

                case AsteriskFunctionType.Newstate:
                    return "Channel";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns false as soon as the type check fails. The remaining checks are joined with
        /// &amp;&amp; from left to right, so LineExistsInEvent runs only after the function and
        /// extension checks pass.
        /// </summary>
        public bool ContinueProcessingMessage(Dictionary<string, object> rawAsteriskMessage)
        {
            // Event in Filter ?
            AsteriskEventType eventType = GetEventType(rawAsteriskMessage);

            bool bEvent = false;
            foreach (var aeType in eventsToFilter)
            {
                if (aeType == eventType)
                {
                    bEvent = true;
                }
            }

            if (!bEvent)
                return false;

            // Function in Filter ?
            AsteriskFunctionType functionType = GetEventFunction(rawAsteriskMessage);

            bool bFunction = false;
            foreach (AsteriskFunctionType afType in functionsToFilter)
            {
                if (functionType == afType)
                {
                    bFunction = true;
                }
            }

            return bFunction && ExtensionExistsInEvent(rawAsteriskMessage) && LineExistsInEvent(rawAsteriskMessage);
        }

        /// <summary>
        /// Extensions are matched as prefixes. With "SIP/201" in ExtensionsToFilter, a Dial whose
        /// Destination is "SIP/201-0001" matches, and so does "SIP/2010". For Link, either Channel1
        /// or Channel2 may match. An empty ExtensionsToFilter always gives false.
        /// </summary>
        public bool ExtensionExistsInEvent(Dictionary<string, object> rawAsteriskMessage)
        {
            string fields = GetExtensionField(rawAsteriskMessage);

            if (fields.Contains("|"))
            {
                string[] single_fields = fields.Split('|');

                foreach (string ext in ExtensionsToFilter)
                {
                    foreach (string field in single_fields)
                    {
                        // A message that lacks the named field does not match.
                        if (rawAsteriskMessage.ContainsKey(field) && System.Convert.ToString(rawAsteriskMessage[field]).StartsWith(ext))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            foreach (string ext in ExtensionsToFilter)
            {
                // A message that lacks the field, or an Unknown function with its empty field name,
                // does not match.
                if (rawAsteriskMessage.ContainsKey(fields) && System.Convert.ToString(rawAsteriskMessage[fields]).StartsWith(ext))
                {
                    return true;
                }
            }

            return false;
        }

        public bool LineExistsInEvent(Dictionary<string, object> rawAsteriskMessage)
        {
            if (GetEventFunction(rawAsteriskMessage) == AsteriskFunctionType.Newstate)
            {
                if (rawAsteriskMessage.ContainsKey("CallerIDName"))
                {
                    foreach (string line in linesToFilter)
                    {
                        if (System.Convert.ToString(rawAsteriskMessage["CallerIDName"]).StartsWith(line))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            }
            return true;
        }
    }
}
