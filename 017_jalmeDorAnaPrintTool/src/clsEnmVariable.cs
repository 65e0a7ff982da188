/*
 * Holds fixed layout numbers for printed rectangles as enum constants, plus a delegate type for
 * drawing a line a set distance from where a printed part ends.
 */
using System.Drawing;

namespace jalmeDor.Ana.Print.Tool
{
    public enum enmRectangleInfo
    {
        TopY = 70,
        LeftX = 12,
        RightX = 787,
        RowStep = 25,
        SmallRowStep=25,
        RowLinesNum = 32,
        ColumnsMark1 = 35,
        CheckShift=15,

        BottomLineShift=15,
        BottomY=1027
    }

    /// <summary>
    ///打印部分之间据结束点的一定距离绘制横线
    /// </summary>
    /// <param name="p_intEndY">每部分的结束点</param>
    /// <param name="p_objGrp">绘图对象</param>
    public delegate void d_mthPrintPartEnd(int p_intEndY,Graphics p_objGrp,Font p_fntNormalText);
}
