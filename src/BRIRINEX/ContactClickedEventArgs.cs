/*
 * Event data naming a clicked contact by extension and extension name; the constructor routes both
 * through the property setters, and either can be changed later.
 */
using System;

namespace BRIRINEX
{
    public class ContactClickedEventArgs : System.EventArgs
    {
        private string extension;
        private string extensionName;

        public ContactClickedEventArgs(string extension, string extensionName)
        {
            Extension = extension;
            ExtensionName = extensionName;
        }

        public string Extension
        {
            get { return extension; }
            set { extension = value; }
        }

        public string ExtensionName
        {
            get { return extensionName; }
            set { extensionName = value; }
        }

    }
}
