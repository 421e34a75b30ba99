/*
 * Lists tray icon variants, numbered zero to four, from disconnected to ringing.
 */
namespace BRIRINEX.Enums
{
    public enum TrayIcon : int
    {
        Disconnected   = 0,
        Connected      = 1,
        Problem        = 2, 
        InCall         = 3,
        Ringing        = 4,
    }
}
