using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TallaLor
{
    /// <summary>
    /// Answer record extension, mainly used for serialization to other applications.
    /// </summary>
    [XmlRoot("callrecord", IsNullable = true)]
    [Serializable]
    public class CallRecordAnswer
    {
        /// <summary>
        /// Answer stays null until Load runs, and each call to Load replaces it with a new one, so
        /// a key that is missing leaves its field at the default value.
        /// </summary>
        public Answer Answer;

        /// <summary>
        /// Parses the answer attributes and inserts them accordingly in the answer item.
        /// </summary>
        /// <param name="rawAnswer">Dictionary type structure containing arbitrary heterogen items.</param>
        public void Load(Dictionary<string, object> rawAnswer)
        {
            Answer = new Answer();

            if (rawAnswer.ContainsKey("DestUniqueID"))
            {
                // ToString is called straight on the value, so a key that is present but holds
                // null throws NullReferenceException.
                Answer.Uid = rawAnswer["DestUniqueID"].ToString();
            }
            if (rawAnswer.ContainsKey("CallerID"))
            {
                // The caller number is stored as AreaCode and the caller name is stored as Dialed
                // further down, so the XML element names do not match their content.
                Answer.AreaCode = rawAnswer["CallerID"].ToString();
            }
            if (rawAnswer.ContainsKey("Destination"))
            {
                string destination = rawAnswer["Destination"].ToString();
                const string SIP = "SIP/";
                // An extension is set only for SIP destinations, and any other technology leaves
                // it null.
                if (destination.StartsWith(SIP))
                {
                    destination = destination.Substring(SIP.Length);
                    // Text after the last hyphen is cut off, for example "SIP/204-0000a1" gives
                    // "204", while "SIP/204" keeps "204".
                    if (destination.Contains("-")) destination = destination.Substring(0, destination.LastIndexOf('-'));
                    Answer.Extension = destination;
                }
            }
            if (rawAnswer.ContainsKey("CallerIDName"))
            {
                Answer.Dialed = rawAnswer["CallerIDName"].ToString();
            }
            if (rawAnswer.ContainsKey("CallTime"))
            {
                // DateTime.Parse uses the current culture and throws FormatException on text it
                // cannot read.
                Answer.Time = DateTime.Parse(rawAnswer["CallTime"].ToString());
            }
        }
    }
}
