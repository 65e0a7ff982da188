/*
 * Declares the scroll directions right-to-left, left-to-right and bouncing, and three vertical
 * text positions: top, center and bottom.
 */
using System.Windows.Forms;

namespace jalmeDor.Base.MainForm.JieKou
{
    /// <summary>
    /// //滚动的方向       
    /// </summary>
    public enum ScrollDirection
    {
        RightToLeft,
        LeftToRight,
        Bouncing,
    }
    /// <summary>
    /// 垂直坐标
    /// </summary>
    public enum VerticleTextPosition
    {
        Top = 0,
        Center = 1,
        Botom = 2
    }
}
