/*
 * Declares KeyDownF3, which receives a YBCustomerParameters instance.
 */
namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    interface IEventKeyDownF3
    {
        void KeyDownF3(YBCustomerParameters o);
    }
}
