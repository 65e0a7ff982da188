/*
 * Lists four object states: Original, New, Deleted and Modified.
 */
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    public enum enmObjectOperationState
    {
        Original,
        New,
        Deleted,
        Modified
    }
}
