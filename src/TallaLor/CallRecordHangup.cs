using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TallaLor
{
    /// <summary>
    /// Hangup record extension,mainly used for serialization to other applications.
    /// </summary>
    [XmlRoot("callrecord", IsNullable = true)]
    [Serializable]
    public class CallRecordHangup
    {
        /// <summary>
        /// XmlElement with no name serializes this as an element called "Hangup", unlike the
        /// lowercase names used by Answer.
        /// </summary>
        [XmlElement]
        public Hangup Hangup;

        /// <summary>
        /// Parses the hangup attributes and inserts them accordingly in the answer item.
        /// </summary>
        /// <param name="rawHangup">Dictionary type structure containing arbitrary heterogen items.</param>
        public void Load(Dictionary<string, object> rawHangup)
        {
            // Load always replaces Hangup, and any key that is absent leaves its field at the
            // default value.
            Hangup = new Hangup();

            if (rawHangup.ContainsKey("Uniqueid"))
            {
                Hangup.Uid = rawHangup["Uniqueid"].ToString();
            }
            if (rawHangup.ContainsKey("Channel"))
            {
                string extension = rawHangup["Channel"].ToString();
                const string SIP = "SIP/";
                // Only "SIP/" channels produce an extension, with the suffix after the last hyphen
                // removed, for example "SIP/301-00f2" gives "301".
                if (extension.StartsWith(SIP))
                {
                    extension = extension.Substring(SIP.Length);
                    if (extension.Contains("-")) extension = extension.Substring(0, extension.LastIndexOf('-'));
                    Hangup.Extension = extension;
                }
            }
            if (rawHangup.ContainsKey("CallTime"))
            {
                // Convert.ToDateTime uses the current culture for strings, and it returns
                // DateTime.MinValue when the value is null.
                Hangup.Time = System.Convert.ToDateTime(rawHangup["CallTime"]);
            }
        }
    }
}
