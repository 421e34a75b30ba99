/*
 * Lists the recognized function names, numbered zero to three, with -1 for anything else.
 */
namespace TallaLor
{
    public enum AsteriskFunctionType : int
    {
        Dial        = 0,
        Hangup      = 1,
        Link        = 2,
        Newstate    = 3,
        Unknown     = -1
    }
}
