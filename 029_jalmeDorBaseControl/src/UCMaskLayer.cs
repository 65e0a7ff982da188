using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.Control
{
    /// <summary>
    /// 遮罩层: 盖在父控件上(背景为父控件当前画面加半透明灰), 其上放弹出的内容; HideMask时移走
    /// </summary>
    public class UCMaskLayer : Panel
    {
        public UCMaskLayer()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            this.BackgroundImageLayout = ImageLayout.None;
            this.Visible = false;
        }

        /// <summary>
        /// 显示遮罩
        /// </summary>
        public void ShowMask()
        {
            System.Windows.Forms.Control ctlParent = this.Parent;
            if (ctlParent != null && ctlParent.ClientSize.Width > 0 && ctlParent.ClientSize.Height > 0)
            {
                Bitmap bmp = new Bitmap(ctlParent.ClientSize.Width, ctlParent.ClientSize.Height);
                ctlParent.DrawToBitmap(bmp, new Rectangle(Point.Empty, ctlParent.ClientSize));
                using (Graphics g = Graphics.FromImage(bmp))
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(120, 0, 0, 0)))
                {
                    g.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
                }
                Image imgOld = this.BackgroundImage;
                this.BackgroundImage = bmp;
                if (imgOld != null) imgOld.Dispose();
            }
            this.Visible = true;
            this.BringToFront();
        }

        /// <summary>
        /// 隐藏遮罩并从父控件移走
        /// </summary>
        public void HideMask()
        {
            this.Visible = false;
            if (this.Parent != null)
            {
                this.Parent.Controls.Remove(this);
            }
        }
    }
}
