/*
 * Exposes a settable YBCustomerParameters through the Parameters property.
 */
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    interface IUCYBCustomer
    {
        YBCustomerParameters Parameters { get; set; }
    }
}
