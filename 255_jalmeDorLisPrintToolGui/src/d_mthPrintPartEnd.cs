/*
 * Declares a callback type taking an end Y, Graphics and text font.
 */
using System.Drawing;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    public delegate void d_mthPrintPartEnd(int p_intEndY, Graphics p_objGrp ,Font p_fntNormalText);

}
