/*
 * Lists contact store states; Empty is implicitly zero, while Loaded is 1 and Loading is 2.
 */
namespace BRIRINEX.Enums
{
    public enum ContactDatastoreState : int 
    {
        Empty,
        Loading = 2,
        Loaded = 1
    }
}
