using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Gui
{
    /// <summary>
    /// 原始大小显示报告图像 (ctlPacsReportList 右键“原始大小”)
    /// </summary>
    public class frmOriginalImage : Form
    {
        /// <summary>
        /// 显示图像
        /// </summary>
        public PictureBox m_picImage;

        public frmOriginalImage()
        {
            this.m_picImage = new PictureBox();
            this.SuspendLayout();
            // 
            // m_picImage
            // 
            this.m_picImage.Location = new System.Drawing.Point(0, 0);
            this.m_picImage.Name = "m_picImage";
            // 
            // frmOriginalImage
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.m_picImage);
            this.Name = "frmOriginalImage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "原始大小";
            this.ResumeLayout(false);
        }
    }
}
