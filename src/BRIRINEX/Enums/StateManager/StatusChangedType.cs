/*
 * Lists what caused a status change; ByNewState and ByHangup follow implicitly as 1 and 2.
 */
namespace BRIRINEX.Enums.StateManager
{
    public enum StatusChangedType
    {
        ByDial = 0,
        ByNewState,
        ByHangup,
        ByUnknown = -1
    }
}
