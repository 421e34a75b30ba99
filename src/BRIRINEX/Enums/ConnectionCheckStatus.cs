/*
 * Lists outcomes of a connection check, including Searching for a check still in progress.
 */
namespace BRIRINEX.Enums
{
    public enum ConnectionCheckStatus : int
    {
        Timeout                 = 0,
        Error                   = 1,
        ConnectionAvailable     = 2,
        Searching               = 3
    }
}
