/*
 * Event data holding one SettingsAccount, set once by the constructor and exposed read-only;
 * nothing here checks it for null.
 */
using System;

namespace BRIRINEX.Events
{
    public class AccountDeletedEventArgs : EventArgs
    {
        private readonly Settings.SettingsAccount forAccount;
        public Settings.SettingsAccount ForAccount { get { return forAccount; } }

        public AccountDeletedEventArgs(Settings.SettingsAccount forAccount)
        {
            this.forAccount = forAccount;
        }
    }
}
