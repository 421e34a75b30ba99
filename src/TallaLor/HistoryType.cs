using System;

namespace TallaLor
{
    /// <summary>
    /// Byte type enumerator.
    /// </summary>
    public enum HistoryType
    {
        /// <summary>
        /// No explicit values are given, so Incoming is 0 and is the default for an item that has
        /// not been assigned a type.
        /// </summary>
        Incoming,
        Outgoing,
        Missed,
        Answered,
        Unanswered,
        // Mirrors BRIRINEX.Enums.History.HistoryType; keep values in step for numeric casts.
        Received    = 0,
        Dialed      = 1,
        Other       = -1
    };
}
