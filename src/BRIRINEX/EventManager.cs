/*
 * Tracks phone calls from AsterNET manager events, keeping one CallInformation per call from its
 * DialEvent until its HangupEvent. A DialEvent creates the record; NewStateEvent and HangupEvent
 * find it by either channel's unique ID, so events for IDs never dialed are ignored. Each accepted
 * event is stored on the call, its status is set, and StatusChanged is raised with the call as
 * sender. Hangup then drops the call from the list.
 */
using System;
using System.Collections.Generic;
using AsterNET.Manager.Event;
using System.Windows.Forms;
using BRIRINEX.Events;
using BRIRINEX.Enums;
using AsterNET.Manager;
 
namespace BRIRINEX
{
    public class EventManager
    {
        #region EventDefinitions
        public delegate void StatusChangedEventHandler(object sender, BRIRINEXCallEventArgs e);
        /// <summary>
        /// Subscribers receive the CallInformation as sender, after its status is set and the event
        /// is stored.
        /// </summary>
        public event StatusChangedEventHandler StatusChanged; 


        #endregion

        /// <summary>
        /// Holds only calls seen dialing and not yet hung up.
        /// </summary>
        private List<CallInformation> managedCalls;

        #region Constructor

        public EventManager()
        {
            Reset();
        }
        #endregion

        /// <summary>
        /// Discards every tracked call without raising StatusChanged.
        /// </summary>
        public void Reset()
        {
            managedCalls = new List<CallInformation>();
        }

        #region Event Handler

        public void Handle(object sender, DialEvent e)
        {
            string source = GenericFunctions.GetValueFromMultiversionObject(e.Src, e.Channel, true);
            string sourceID = GenericFunctions.GetValueFromMultiversionObject(e.SrcUniqueId, e.UniqueId, true);


            // A DialEvent sharing either ID with a tracked call is ignored, so duplicates neither
            // add a record nor raise an event.
            if (GetCallInformationByID(sourceID, e.DestUniqueId) == null)
            {
                CallInformation newCall = new CallInformation(source, sourceID, e.Destination, e.DestUniqueId);
                newCall.CallStatus = BRIRINEXCallStatus.Dialed;
                newCall.AddEvent(e, e.DateReceived);
                managedCalls.Add(newCall);

                #region RaiseEvent
                if (StatusChanged != null)
                {
                    StatusChanged(newCall, new BRIRINEXCallEventArgs(newCall.CallStatus));
                }
                #endregion
            }
        }

        public void Handle(object sender, NewStateEvent e)
        {
            CallInformation callIterator = GetCallInformationByID(e.UniqueId);
            if (callIterator != null)
            {
                //Check for invalid channel state, and try to use obsolete one
                string NewStateStr = GenericFunctions.GetValueFromMultiversionObject(e.State, e.ChannelStateDesc, true);
                
                // Matching is exact and case-sensitive. "ring" and any unlisted state leave the
                // status unchanged, yet the event is still stored and StatusChanged still raised.
                switch (NewStateStr)
                {
                    case "ring":
                        break;
                    case "ringing":
                        // An ID equal to SourceID is the caller's channel. Any other matching ID
                        // is the destination side.
                        if (callIterator.SourceID == e.UniqueId)
                        {
                            callIterator.CallStatus = BRIRINEX.Enums.BRIRINEXCallStatus.Ringing_Incomming;
                        }
                        else
                        {
                            callIterator.CallStatus = BRIRINEX.Enums.BRIRINEXCallStatus.Ringing_Callee;
                        }
                        break;
                    case "up":
                        {
                            if (callIterator.SourceID == e.UniqueId)
                            {
                                callIterator.CallStatus = BRIRINEX.Enums.BRIRINEXCallStatus.Up_CallIsSetUp;
                            }
                            else
                            {
                                callIterator.CallStatus = BRIRINEX.Enums.BRIRINEXCallStatus.Up_CalleeAnswered;
                            }
                            break;
                        }
                }

                callIterator.AddEvent(e, e.DateReceived);

                #region RaiseEvent
                if (StatusChanged != null)
                {
                    StatusChanged(callIterator, new BRIRINEXCallEventArgs(callIterator.CallStatus));
                }
                #endregion
            }
        }

        public void Handle(object sender, HangupEvent e)
        {
            CallInformation callIterator = GetCallInformationByID(e.UniqueId);
            if (callIterator != null)
            {
                // The same side rule as for state changes: the source channel hanging up is
                // HornDown, and the destination is RemoteEnded.
                if (callIterator.SourceID == e.UniqueId)
                {
                    callIterator.CallStatus = BRIRINEX.Enums.BRIRINEXCallStatus.HangUp_HornDown;
                }
                else
                {
                    callIterator.CallStatus = BRIRINEX.Enums.BRIRINEXCallStatus.HangUp_RemoteEnded;
                }

                callIterator.AddEvent(e, e.DateReceived);

                #region RaiseEvent
                if (StatusChanged != null)
                {
                    StatusChanged(callIterator, new BRIRINEXCallEventArgs(callIterator.CallStatus));
                }
                #endregion

                // Removal comes after notification so subscribers still see the call. Later events
                // for its IDs then find nothing.
                RemoveCallInfo(callIterator);
            }
        }


        #endregion

        #region PrivateFunctions

        /// <summary>
        /// Walks the calls in list order and returns the first whose source or destination ID
        /// equals id, or id2 when id2 is non-empty. Both IDs are tested per call, so with calls A
        /// (matching id2) then B (matching id), A is returned. An empty id returns null even if id2
        /// is set.
        /// </summary>
        private CallInformation GetCallInformationByID(string id, string id2=null)
        {
            if (String.IsNullOrEmpty(id))
            {
                return null;
            }

            bool hasTwoParameters = !String.IsNullOrEmpty(id2);

            if (managedCalls != null)
            {
                foreach (CallInformation CallIterator in managedCalls)
                {
                    if (CallIterator.SourceID == id ||
                        CallIterator.DestinationID == id)
                    {
                        return CallIterator;
                    }

                    if (hasTwoParameters)
                    {
                        if (CallIterator.SourceID == id2 ||
                            CallIterator.DestinationID == id2)
                        {
                            return CallIterator;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes by reference, so only this exact record leaves the list.
        /// </summary>
        private void RemoveCallInfo(CallInformation callToRemove)
        {
            managedCalls.Remove(callToRemove);
        }

        #endregion
    }
}
