namespace TallaLor
{
    /// <summary>
    /// Mirrors BRIRINEX.Enums.History.HistoryType; keep values in step for numeric casts.
    /// </summary>
    public enum HistoryType
    {
        Received    = 0,
        Dialed      = 1,
        Other       = -1
    }
}
