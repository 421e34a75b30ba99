namespace TTT.database
{
    /// <summary>
    /// The database value helpers the callers reach through TTT.database; the rules are those of
    /// the program's own cDatabase.
    /// </summary>
    public static class Generic
    {
        public static string dStr(object inObj, string sNullReplacement = "", string sErrorValue = "", bool doTrim = false)
        {
            return BRIRINEX.cDatabase.dStr(inObj, sNullReplacement, sErrorValue, doTrim);
        }

        public static bool dBool(object inObj, bool sNullReplacement = false, bool sErrorValue = false)
        {
            return BRIRINEX.cDatabase.dBool(inObj, sNullReplacement, sErrorValue);
        }
    }
}
