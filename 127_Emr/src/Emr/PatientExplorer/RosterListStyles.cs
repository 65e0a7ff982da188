/*
 * Three roster list styles as int values 0, 1 and 2, in declaration order.
 */
namespace Emr.PatientExplorer
{
    public enum RosterListStyles : int
    {
        RosterListItem,
        SmallRosterListItem,
        TextRosterListItem
    }
}
