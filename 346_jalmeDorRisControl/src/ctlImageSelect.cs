using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ris.Control
{
    /// <summary>
    /// 图像选择项: one thumbnail of the ultrasound workstations' image strip (flowLayoutPanel1): the picture
    /// (pictureBox1, its Tag the image record), a tick box to choose it for the report (checkBox1) and a link
    /// (linkLabel1, "删除", its Tag the image file) whose handlers the controller attaches.
    /// </summary>
    public class ctlImageSelect : UserControl
    {
        public PictureBox pictureBox1 = new PictureBox();
        public CheckBox checkBox1 = new CheckBox();
        public LinkLabel linkLabel1 = new LinkLabel();

        public ctlImageSelect()
        {
            Size = new Size(160, 150);
            Margin = new Padding(3);
            BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.SetBounds(2, 2, 154, 118);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
            checkBox1.SetBounds(4, 124, 70, 22);
            checkBox1.Text = "选择";
            checkBox1.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            linkLabel1.SetBounds(110, 127, 46, 20);
            linkLabel1.Text = "删除";
            linkLabel1.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
            Controls.Add(pictureBox1);
            Controls.Add(checkBox1);
            Controls.Add(linkLabel1);
        }
    }
}
