/*
 * Event data with two independent flags fixed at construction; callers pass Changed first and
 * UACNeeded second, and nothing ties one flag to the other.
 */
using System;

namespace BRIRINEX.Events
{
    public class SettingsChangedEventArgs : EventArgs
    {
        private readonly bool changed;
        private readonly bool uacNeeded;

        public bool Changed { get { return changed; } }
        public bool UACNeeded { get { return uacNeeded; } }

        public SettingsChangedEventArgs(bool changed, bool uacNeeded)
        {
            this.changed = changed;
            this.uacNeeded = uacNeeded;
        }
    }
}
