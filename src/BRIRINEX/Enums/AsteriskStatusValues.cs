namespace BRIRINEX.Enums
{
    /// <summary>
    /// Asterisk's extension state codes, as sent in ExtensionStatus events and
    /// ExtensionState responses.
    /// </summary>
    public enum AsteriskStatusValues : int
    {
        Removed         = -2,
        Not_Inuse       = 0,
        Inuse           = 1,
        Busy            = 2,
        Unavailable     = 4,
        Ringing         = 8,
        Ringinuse       = 9,
        OnHold          = 16
    }
}
