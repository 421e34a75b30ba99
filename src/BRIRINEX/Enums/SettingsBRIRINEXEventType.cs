/*
 * Lists the triggers that settings can react to; only the first has an explicit value, zero, so
 * the rest count up to nine.
 */
namespace BRIRINEX.Enums
{
    public enum SettingsBRIRINEXEventType : int
    {
        OnBalloonClickOnRing = 0,
        OnBalloonClickOnOutgoingCall,
        OnRing,
        OnOriginated, 
        OnAnswered,
        OnHangup,
        OnAccountConnected,
        OnAccountLogoff,
        OnSessionLock,
        OnSessionUnlock
    }
        
}
