/*
 * Lists the user's status values, from logged in through ringing, stored as ints.
 */
namespace BRIRINEX.Enums
{
    public enum ApplicationStatus : int
    {
        LoggedIn       = 0,
        NotLoggedIn    = 1,
        Busy           = 2,
        InCall         = 3,
        Ringing        = 4,
    }
}
