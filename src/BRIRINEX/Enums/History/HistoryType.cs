/*
 * Lists history entry kinds; Other takes -1, below the zero-based values.
 */
namespace BRIRINEX.Enums.History
{
    public enum HistoryType
    {
        Received    = 0,
        Dialed      = 1,
        Other       = -1
    }
}
