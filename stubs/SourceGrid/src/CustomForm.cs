// Stand-in additions for SourceGrid (not served) that 331 Pub.CustomForm.Gui (ctlSourceGrid's printing) calls:
// the size of a range and whether a collection of ranges holds a cell. Extension methods over the stand-in's
// GridVirtual and RangeCollection, written from their callers.
using System.Drawing;

namespace SourceGrid
{
    public static class clsCustomFormGridExtensions
    {
        /// <summary>范围(合并单元格)的像素大小: 所含列宽之和 x 所含行高之和</summary>
        public static Size RangeToSize(this GridVirtual p_objGrid, Range p_objRange)
        {
            Rectangle rc = p_objGrid.PositionToRectangle(p_objRange);
            return rc.Size;
        }

        /// <summary>是否有一个范围包含该单元格</summary>
        public static bool ContainsCell(this RangeCollection p_objRanges, Position p_objPosition)
        {
            foreach (Range r in p_objRanges)
                if (r.Contains(p_objPosition)) return true;
            return false;
        }
    }
}
