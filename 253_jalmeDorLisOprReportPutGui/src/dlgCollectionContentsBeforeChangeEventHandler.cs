/*
 * Declares a handler delegate whose event data is a clsObjectArrHandledEventArgs.
 */
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public delegate void dlgCollectionContentsBeforeChangeEventHandler(object sender, clsObjectArrHandledEventArgs e);
}
