/*
 * Orders clsDataBase objects by their strClassName text for non-generic sorts, placing null and
 * non-clsDataBase items first.
 */
using System.Collections;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 重写类clsDataBase的排序方法，以(strClassName)属性进行排序
    /// </summary>
    class clsDataBaseComparer : IComparer
    {
        /// <summary>
        /// 按strClassName属性进行排序
        /// </summary>
        /// <param name="x">object</param>
        /// <param name="y">object</param>
        /// <returns>比较结果</returns>
        public int Compare(object x, object y)
        {
            clsDataBase dbX = x as clsDataBase;
            clsDataBase dbY = y as clsDataBase;
            if (dbX == null && dbY == null) return 0;
            // Because as yields null for any other type, such items compare equal to each other
            // and sort ahead of real entries.
            if (dbX == null) return -1;
            if (dbY == null) return 1;
            return System.String.Compare(dbX.strClassName, dbY.strClassName);
        }
    }
}
