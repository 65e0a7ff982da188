using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.EmrEditor.ImageExt
{
    /// <summary>
    /// 图片编辑：显示 m_objPicValueArr[0] 的图片，可选一张新图片 (SelectBmp)，及设定宽高。
    /// 确定返回 DialogResult.OK（ctlImageEx 双击打开）。
    /// </summary>
    public class frmImageEdit : Form
    {
        public clsPictureBoxValue[] m_objPicValueArr;
        public Bitmap SelectBmp;
        public int width;
        public int height;

        private PictureBox m_picImage;
        private NumericUpDown m_numWidth;
        private NumericUpDown m_numHeight;

        public frmImageEdit()
        {
            this.Text = "图片编辑";
            this.Width = 520;
            this.Height = 420;
            this.StartPosition = FormStartPosition.CenterScreen;
            m_picImage = new PictureBox();
            m_picImage.Dock = DockStyle.Fill;
            m_picImage.SizeMode = PictureBoxSizeMode.Zoom;
            Panel pnlButton = new Panel();
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Height = 36;
            Button btnOpen = new Button();
            btnOpen.Text = "选择图片";
            btnOpen.SetBounds(6, 6, 75, 23);
            btnOpen.Click += new EventHandler(btnOpen_Click);
            Label lblSize = new Label();
            lblSize.Text = "宽/高";
            lblSize.SetBounds(90, 10, 40, 20);
            m_numWidth = new NumericUpDown();
            m_numWidth.Maximum = 5000;
            m_numWidth.SetBounds(130, 7, 60, 23);
            m_numHeight = new NumericUpDown();
            m_numHeight.Maximum = 5000;
            m_numHeight.SetBounds(195, 7, 60, 23);
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(340, 6, 75, 23);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(420, 6, 75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            pnlButton.Controls.AddRange(new Control[] { btnOpen, lblSize, m_numWidth, m_numHeight, btnOK, btnCancel });
            this.Controls.Add(m_picImage);
            this.Controls.Add(pnlButton);
            this.CancelButton = btnCancel;
            this.Load += new EventHandler(frmImageEdit_Load);
        }

        private void frmImageEdit_Load(object sender, EventArgs e)
        {
            if (m_objPicValueArr != null && m_objPicValueArr.Length > 0 && m_objPicValueArr[0] != null && m_objPicValueArr[0].m_bytImage != null)
            {
                m_picImage.Image = Image.FromStream(new MemoryStream(m_objPicValueArr[0].m_bytImage));
                m_numWidth.Value = Math.Min(m_numWidth.Maximum, Math.Max(0, m_objPicValueArr[0].intWidth));
                m_numHeight.Value = Math.Min(m_numHeight.Maximum, Math.Max(0, m_objPicValueArr[0].intHeight));
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif|所有文件|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                SelectBmp = new Bitmap(dlg.FileName);
                m_picImage.Image = SelectBmp;
                m_numWidth.Value = Math.Min(m_numWidth.Maximum, SelectBmp.Width);
                m_numHeight.Value = Math.Min(m_numHeight.Maximum, SelectBmp.Height);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            width = (int)m_numWidth.Value;
            height = (int)m_numHeight.Value;
            if (m_objPicValueArr != null && m_objPicValueArr.Length > 0 && m_objPicValueArr[0] != null)
            {
                m_objPicValueArr[0].intWidth = width;
                m_objPicValueArr[0].intHeight = height;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
