/*
 * Lists the three kinds an Element can take through its ElementType.
 */
namespace jalmeDor.EmrEditor.DataInterface
{
    public enum ElementType
    { 
        Single,
        Multiple,
        DateTime
    }
}
