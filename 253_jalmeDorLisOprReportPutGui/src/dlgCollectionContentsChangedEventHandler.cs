/*
 * Declares a handler delegate whose event data is a clsObjectArrEventArgs.
 */
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public delegate void dlgCollectionContentsChangedEventHandler(object sender, clsObjectArrEventArgs e);
}
