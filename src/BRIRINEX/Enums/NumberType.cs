/*
 * Lists the categories a phone number can belong to, numbered zero to three.
 */
namespace BRIRINEX.Enums
{
    public enum NumberType : int
    {
        Mobile  = 0,
        Business= 1,
        Home    = 2,
        Other   = 3,
    }
}
