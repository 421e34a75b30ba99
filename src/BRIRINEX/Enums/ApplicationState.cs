/*
 * Lists the application's lifecycle phases, backed by int values zero to two.
 */
namespace BRIRINEX.Enums
{
    public enum ApplicationState : int
    {
        Initializing    = 0,
        Running         = 1,
        Closing         = 2
    }
}
