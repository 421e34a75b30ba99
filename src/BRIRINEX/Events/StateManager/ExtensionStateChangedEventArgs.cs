/*
 * Event data naming an extension and its ApplicationStatus, plus a flag the constructor takes as
 * isOwnExtension and exposes as AboutCurrentAccount. All three values are fixed at construction,
 * and the extension string is stored as given, so handlers receive whatever text the raiser
 * passed, null or empty included.
 */
using System;

namespace BRIRINEX.Events.StateManager
{
    public class ExtensionStateChangedEventArgs : EventArgs
    {
        private readonly string extension;
        private readonly Enums.ApplicationStatus state;
        private readonly bool aboutCurrentAccount;

        public string Extension { get { return extension; } }
        public Enums.ApplicationStatus State { get { return state; } }
        /// <summary>
        /// True when the extension is the own extension of the connected account.
        /// </summary>
        public bool AboutCurrentAccount { get { return aboutCurrentAccount; } }

        public ExtensionStateChangedEventArgs(string extension, Enums.ApplicationStatus state, bool isOwnExtension)
        {
            this.extension = extension;
            this.state = state;
            this.aboutCurrentAccount = isOwnExtension;
        }
    }
}
