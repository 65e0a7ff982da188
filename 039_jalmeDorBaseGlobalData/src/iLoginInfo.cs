/*
 * Declares a contract for types that expose the current clsLoginInfo through a read-only property.
 */
namespace jalmeDor.Base.Global.Data
{
    public interface iLoginInfo
    {
        clsLoginInfo LoginInfo { get; }
    }
}
