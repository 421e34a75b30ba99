/*
 * Lists registry check results (unchecked, checked or found different), numbered zero to two.
 */
namespace TallaLor
{
    public enum RegistryState : int
    {
        Unchecked   = 0,
        Checked     = 1,
        Different   = 2,
    }
}
