using System;
using System.Windows.Forms;

namespace jalmeDor.Pacs.Control.Dicom_Ex.Gui
{
    /// <summary>
    /// 影像评注: shows an image (m_picDicom) and its comment (m_txtComment); m_blnIsChange tells
    /// whether the comment was edited. OK / Cancel.
    /// </summary>
    public class frmImageComment : Form
    {
        public PictureBox m_picDicom = new PictureBox();
        public TextBox m_txtComment = new TextBox();

        /// <summary>
        /// 评注是否已修改
        /// </summary>
        public bool m_blnIsChange = false;

        public frmImageComment()
        {
            this.Text = "影像评注";
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(520, 300);

            m_picDicom.SetBounds(8, 8, 240, 240);
            m_picDicom.SizeMode = PictureBoxSizeMode.Zoom;
            m_picDicom.BackColor = System.Drawing.Color.Black;
            m_txtComment.SetBounds(256, 8, 256, 240);
            m_txtComment.Multiline = true;
            m_txtComment.ScrollBars = ScrollBars.Vertical;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.SetBounds(356, 262, 75, 28);
            btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.SetBounds(437, 262, 75, 28);
            btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_picDicom, m_txtComment, btnOK, btnCancel });

            this.Shown += delegate(object sender, EventArgs e)
            {
                m_txtComment.TextChanged += delegate(object s2, EventArgs e2) { m_blnIsChange = true; };
            };
        }
    }
}
