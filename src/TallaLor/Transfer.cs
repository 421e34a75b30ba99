/*
 * XML-serialisable record of a call transfer, written as a transfer element with children for the
 * time, the source extension, the target extension (toextension) and a unique id (uid).
 */
using System;

namespace TallaLor
{
    [System.Xml.Serialization.XmlRootAttribute("transfer", IsNullable = true)]
    public class Transfer
    {
        [System.Xml.Serialization.XmlElementAttribute("time")]
        public DateTime Time;
        [System.Xml.Serialization.XmlElementAttribute("extension")]
        public string Extension;
        [System.Xml.Serialization.XmlElementAttribute("toextension")]
        public string ToExtension;
        [System.Xml.Serialization.XmlElementAttribute("uid")]
        public string Uid;

    }
}
