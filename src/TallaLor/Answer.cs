/*
 * Holds one answered call in public fields, which XmlSerializer writes as an answer element with
 * one child per field.
 */
using System;
using System.Xml.Serialization;

namespace TallaLor
{
    [XmlRoot("answer", IsNullable = true)]
    public class Answer
    {
        [XmlElement("time")]
        public DateTime Time;
        /// <summary>
        /// CallRecordAnswer.Load fills this from the CallerID entry.
        /// </summary>
        [XmlElement("areacode")]
        public String AreaCode;
        [XmlElement("dialed")]
        public String Dialed;
        [XmlElement("extension")]
        public String Extension;
        [XmlElement("uid")]
        public String Uid;
    }
}
