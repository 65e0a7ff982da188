/*
 * Reports true when the table has no such column or the first row's value there is blank; the
 * table needs at least one row.
 */
using System.Data;

namespace jalmeDor.Ins.RENNERO.Gui
{
    public static class MethodEx
    {
       public static bool ValidateColumnIsNull(this DataTable dtSource, string columnName)
        {
            if (!dtSource.Columns.Contains(columnName))
                return true;

            if (string.IsNullOrWhiteSpace(dtSource.Rows[0][columnName].ToString()))
                return true;

            return false;
        }
    }
}
