/*
 * Defines a get-only interface exposing ID, ParentID, OrderNo, a Dll string and three boolean
 * flags.
 */
namespace jalmeDor.Base.ValueObject
{
    public interface iTreeStruct
    {
        string ID { get; }
        string ParentID { get; }
        int OrderNo { get; }
        bool IsRoot { get; }
        bool isForm { get; }
        string Dll { get; }
        bool isVisible { get; }
    }
}
