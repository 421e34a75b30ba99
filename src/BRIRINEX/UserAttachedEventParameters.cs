using System;

namespace BRIRINEX
{
    /// <summary>
    /// Call data for one event; origin and destination may stay null, and ToString renders a
    /// missing leg as empty.
    /// </summary>
    public class UserAttachedEventParameters
    {
        // Out variables
        public CallLeg OriginAddress { get; set; }
        public CallLeg DestinationAddress { get; set; }
        public DateTime TimeOfEvent { get; set; }
        public long Duration = -1L;
        public string UniqueID = "";

        /// <summary>
        /// Defaults give Duration -1, an empty UniqueID and DateTime.MinValue, since
        /// default(DateTime) equals MinValue.
        /// </summary>
        public UserAttachedEventParameters(CallLeg origin = null, CallLeg destination = null, long durationSec = -1L, string originatingID = "", DateTime eventtime = default(DateTime))
        {
            OriginAddress = null;
            DestinationAddress = null;
            Duration = -1L;
            UniqueID = "";
            TimeOfEvent = DateTime.MinValue;

            if (origin != null)
            {
                OriginAddress = origin;
            }

            if (destination != null)
            {
                DestinationAddress = destination;
            }

            Duration = durationSec;
            UniqueID = originatingID;
            TimeOfEvent = eventtime;
        }

        public override string ToString()
        {
            string fromCallLeg = "";
            string toCallLeg = "";

            if (OriginAddress != null)
            {
                fromCallLeg = "'" + OriginAddress.ToString() + "'";
            }

            if (DestinationAddress != null)
            {
                toCallLeg = "'" + DestinationAddress.ToString() + "'";
            }

            // Output looks like 'origin' -> 'destination'.
            return fromCallLeg + " -> " + toCallLeg;
        }
    }
}
