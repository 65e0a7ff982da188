using System.Windows.Forms;

namespace jalmeDor.Ris.Base.Utility.Gui
{
    /// <summary>
    /// 图像显示框 (frmTrackRecord): a double-buffered PictureBox, so the track drawn over the image in
    /// Paint does not flicker while the mouse moves.
    /// </summary>
    public class clsUcl_PictureEx : PictureBox
    {
        public clsUcl_PictureEx()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }
    }
}
