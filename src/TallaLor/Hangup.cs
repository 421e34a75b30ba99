/*
 * XML-serialisable record of a hangup, written as a hangup element whose time, extension and uid
 * children hold when it happened, the extension involved and a unique id.
 */
using System;

namespace TallaLor
{
    [System.Xml.Serialization.XmlRootAttribute("hangup", IsNullable = true)]
    public class Hangup
    {
        [System.Xml.Serialization.XmlElementAttribute("time")]
        public DateTime Time;
        [System.Xml.Serialization.XmlElementAttribute("extension")]
        public string Extension;
        [System.Xml.Serialization.XmlElementAttribute("uid")]
        public string Uid;
    }
}
