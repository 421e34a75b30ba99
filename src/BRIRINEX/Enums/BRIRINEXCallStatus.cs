/*
 * Lists the stages of a call's progress; most names are prefixed by their phase (Ringing, Up,
 * HangUp), and zero means undefined.
 */
namespace BRIRINEX.Enums
{
    public enum BRIRINEXCallStatus : int
    {
        Undefined           = 0,
        Dialed              = 1,
        Ringing_Callee      = 2,
        Ringing_Incomming   = 3,
        Up_CalleeAnswered   = 4,
        Up_CallIsSetUp      = 5,   
        HangUp_RemoteEnded  = 6,
        HangUp_HornDown     = 7
    }
}
