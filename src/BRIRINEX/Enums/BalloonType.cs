/*
 * Lists balloon kinds by severity, from generic through info and warning to error.
 */
namespace BRIRINEX.Enums
{
    public enum BalloonType : int
    {
        GenericBalloon  = 0,
        InfoBalloon     = 1,
        WarningBalloon  = 2,
        ErrorBalloon    = 3
    }
}
