/*
 * Two contracts: one for objects that carry login info, one for tree nodes linked by ID and
 * ParentID.
 */
namespace com.obsania.jalmeDor.ValueObject
{
    public interface iLoginInfo
    {
        clsLoginInfo LoginInfo { get; set; }
    }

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
