// Stand-in for the busy-light (presence light) device that BRIRINEX.StatusLightManager drives:
// neither the device nor its driver is here. Compiled into the program in the real class's place,
// it keeps the last status it was told to show and writes each call to the program's log.
using System;

namespace BRIRINEX
{
    public class StatusLightManager
    {
        private bool connected;
        private Nullable<Enums.ApplicationStatus> shownStatus;

        /// <summary>
        /// True between Connect and Disconnect.
        /// </summary>
        public bool Connected
        {
            get { return connected; }
        }

        /// <summary>
        /// The last status given to ShowStatus; null before the first one.
        /// </summary>
        public Nullable<Enums.ApplicationStatus> ShownStatus
        {
            get { return shownStatus; }
        }

        public void Connect()
        {
            connected = true;
            My.MyLogManagerProperty.LogManager.WriteEntry("Status light: connected");
        }

        public void Disconnect()
        {
            connected = false;
            My.MyLogManagerProperty.LogManager.WriteEntry("Status light: disconnected");
        }

        public void ShowStatus(Enums.ApplicationStatus status)
        {
            shownStatus = status;
            My.MyLogManagerProperty.LogManager.WriteEntry("Status light: showing " + status.ToString());
        }
    }
}
