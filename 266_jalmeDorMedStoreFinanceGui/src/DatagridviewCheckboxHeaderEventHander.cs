/*
 * Defines a handler signature taking a sender and DatagridviewCheckboxHeaderEventArgs.
 */
namespace jalmeDor.Med.Store.Finance.Gui
{
    public delegate void DatagridviewcheckboxHeaderEventHander(object sender, DatagridviewCheckboxHeaderEventArgs e);
}
