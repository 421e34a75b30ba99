using System;

namespace TallaLor
{
    public class AsteriskHistoryItem
    {
        /// <summary>
        /// The fields are kept private and reached only through the Call* properties, which set and
        /// return them unchanged.
        /// </summary>
        private HistoryType typeEvent;
        private DateTime eventTime;

        private string source;
        private string sourceName;
        
        private string channel;

        private string destination;
        private string destinationName;

        private string uniqueAsteriskID;

        // The public field handlers
        public string CallChannel { get { return channel; } set { channel = value; } }
        public string CallDestination { get { return destination; } set { destination = value; } }
        public string CallDestinationName { get { return destinationName; } set { destinationName = value; } }
        public string CallSource { get { return source; } set { source = value; } }
        public string CallSourceName { get { return sourceName; } set { sourceName = value; } }
        public DateTime CallTime { get { return eventTime; } set { eventTime = value; } }
        public HistoryType CallType { get { return typeEvent; } set { typeEvent = value; } }
        public string CallUniqueID { get { return uniqueAsteriskID; } set { uniqueAsteriskID = value; } }

        /// <summary>
        /// DefaultConstructor
        /// </summary>
        public AsteriskHistoryItem() { }

        /// <summary>
        /// PrefferedConstructor
        /// </summary>
        /// <param name="typeOfCall">The type flag, depicting wheter the item is incoming, outgoing or missed.</param>
        /// <param name="timeOfCall">The time at which the event happened.</param>
        /// <param name="sourceOfCall">The caller's id.</param>
        /// <param name="sourceNameOfCall">The caller's name.</param>
        /// <param name="destinationOfCall">The callee's id.</param>
        /// <param name="destinationNameOfCall">The callee's name.</param>
        /// <param name="channelOfCall">The event's channel.</param>
        /// <param name="uniqueIDOfCall">The call's unique id.</param>
        public AsteriskHistoryItem(HistoryType typeOfCall, DateTime timeOfCall, string sourceOfCall, string sourceNameOfCall, string destinationOfCall, string destinationNameOfCall, string channelOfCall, string uniqueIDOfCall)
        {
            typeEvent = typeOfCall;
            eventTime = timeOfCall;

            source = sourceOfCall;
            sourceName = sourceNameOfCall;

            destination = destinationOfCall;
            destinationName = destinationNameOfCall;

            channel = channelOfCall;

            uniqueAsteriskID = uniqueIDOfCall;
        }

        /// <summary>
        /// Makes a copy of the object.
        /// </summary>
        /// <returns>The copy.</returns>
        public AsteriskHistoryItem Copy()
        {
             return new AsteriskHistoryItem()
            {
                CallType = typeEvent,
                CallChannel = channel,
                CallDestination = destination,
                CallDestinationName = destinationName,
                CallSource = source,
                CallSourceName = sourceName,
                CallTime = eventTime,
                CallUniqueID = uniqueAsteriskID
            };
        }
        /// <summary>
        /// Returns the copy of the current item with the incoming flag switched
        /// on other types it returns the same object.
        /// </summary>
        /// <returns>Clone of the current object with callback option.</returns>
        public AsteriskHistoryItem GetCallbackItem(bool onlyChangeIncoming = true)
        {
            // A swap happens for every type when the flag is off, and for the Incoming type when it
            // is on; otherwise this same instance is returned, so changes to the result also change
            // the original.
            if (!onlyChangeIncoming || CallType == HistoryType.Incoming)
            {
                AsteriskHistoryItem tempItem = Copy();
                // Source and destination are swapped so that the former caller becomes the party
                // to dial back, for example "101" calling "200" turns into "200" calling "101".
                tempItem.CallSource = destination;
                tempItem.CallSourceName = destinationName;
                tempItem.CallDestination = source;
                tempItem.CallDestinationName = sourceName;

                return tempItem;
            }
            else return this;
        }
        
        /// <summary>
        /// Casts the item into a string.
        /// </summary>
        /// <returns>The stringified item.</returns>
        public override string ToString()
        {
            // The text reads (time) "source name" <source> ---> "destination name" <destination>,
            // and it uses the current culture's date format.
            return String.Format("({0}) \"{1}\" <{2}> ---> \"{3}\" <{4}>", CallTime, CallSourceName, CallSource, CallDestinationName, CallDestination);
        }
    }
}
