/*
 * Lists call directions: outgoing is zero, incoming is one, and undefined is -1.
 */
namespace BRIRINEX.Enums.StateManager
{
    public enum CallDirection
    {
        CallOut = 0,
        CallIn = 1,
        Undefined = -1
    }
}
