/*
 * Lists message kinds (action, response and event), with -1 for unknown.
 */
namespace TallaLor
{
    public enum AsteriskEventType : int
    {
        ActionType  = 0,
        ResponseType= 1,
        EventType   = 2,    
        Unknown     = -1
    }
}
