using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace jalmeDor.Ana.Dict.Gui
{
    /// <summary>
    /// 新增麻醉事件：事件名称、事件图片（IsUseImage 为假时另有小图标）、自定义事件类别、是否必填
    /// （frmAnaEventInit、frmAnaImageManage 的“新增事件”）
    /// </summary>
    public class frmAddNewEvent : Form
    {
        private bool m_blnIsUseImage = false;
        private Image m_imgMain = null;
        private Image m_imgSmall = null;

        private Label m_lblTitle;
        private TextBox m_txtTitle;
        private Label m_lblType;
        private ComboBox m_cboEventType;
        private CheckBox m_chkIsMust;
        private PictureBox m_picMain;
        private PictureBox m_picSmall;
        private Button m_cmdMain;
        private Button m_cmdSmall;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmAddNewEvent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 是否采用新图片：采用时只要一张事件图片，不要小图标
        /// </summary>
        public bool IsUseImage
        {
            get { return m_blnIsUseImage; }
            set
            {
                m_blnIsUseImage = value;
                m_picSmall.Visible = !value;
                m_cmdSmall.Visible = !value;
            }
        }

        /// <summary>
        /// 事件类别列表（列 event_id_chr, eventname）
        /// </summary>
        public void m_mthSetDataSourse(DataTable p_dtbEventType)
        {
            m_cboEventType.DataSource = null;
            if (p_dtbEventType == null) return;
            m_cboEventType.ValueMember = "event_id_chr";
            m_cboEventType.DisplayMember = "eventname";
            m_cboEventType.DataSource = p_dtbEventType;
        }

        /// <summary>
        /// 显示对话框；确定时返回 true 并给出名称、图片、小图标、类别 ID、是否必填(1/0)
        /// </summary>
        public bool m_blnAddEvent(IWin32Window p_objOwner, out string p_strTitle, out Image p_imgMain, out Image p_imgSmall, out string p_strEventType, out int p_intIsMust)
        {
            p_strTitle = string.Empty;
            p_imgMain = null;
            p_imgSmall = null;
            p_strEventType = string.Empty;
            p_intIsMust = 0;
            if (this.ShowDialog(p_objOwner) != DialogResult.OK)
                return false;
            p_strTitle = m_txtTitle.Text.Trim();
            p_imgMain = m_imgMain;
            // 小图标不显示或未选时以事件图片缩成16x16的一份为小图标(保存时两幅图都要转为字节)
            p_imgSmall = m_blnIsUseImage || m_imgSmall == null ? new Bitmap(m_imgMain, 16, 16) : m_imgSmall;
            p_strEventType = m_cboEventType.SelectedValue == null ? string.Empty : m_cboEventType.SelectedValue.ToString();
            p_intIsMust = m_chkIsMust.Checked ? 1 : 0;
            return true;
        }

        private Image m_imgOpen()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "图片文件|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.ico|所有文件|*.*";
                if (dlg.ShowDialog(this) != DialogResult.OK) return null;
                // 读入内存，不锁定文件
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(dlg.FileName)));
            }
        }

        private void m_cmdMain_Click(object sender, EventArgs e)
        {
            Image img = m_imgOpen();
            if (img != null) { m_imgMain = img; m_picMain.Image = img; }
        }

        private void m_cmdSmall_Click(object sender, EventArgs e)
        {
            Image img = m_imgOpen();
            if (img != null) { m_imgSmall = img; m_picSmall.Image = img; }
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_txtTitle.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请输入事件名称", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtTitle.Focus();
                return;
            }
            if (m_imgMain == null)
            {
                MessageBox.Show(this, "请选择事件图片", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.m_lblTitle = new Label();
            this.m_txtTitle = new TextBox();
            this.m_lblType = new Label();
            this.m_cboEventType = new ComboBox();
            this.m_chkIsMust = new CheckBox();
            this.m_picMain = new PictureBox();
            this.m_picSmall = new PictureBox();
            this.m_cmdMain = new Button();
            this.m_cmdSmall = new Button();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_lblTitle.Text = "事件名称";
            this.m_lblTitle.Location = new Point(12, 15);
            this.m_lblTitle.AutoSize = true;
            this.m_txtTitle.Location = new Point(90, 12);
            this.m_txtTitle.Size = new Size(220, 23);
            this.m_lblType.Text = "事件类别";
            this.m_lblType.Location = new Point(12, 47);
            this.m_lblType.AutoSize = true;
            this.m_cboEventType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboEventType.Location = new Point(90, 44);
            this.m_cboEventType.Size = new Size(220, 23);
            this.m_chkIsMust.Text = "必填事件";
            this.m_chkIsMust.Location = new Point(90, 76);
            this.m_chkIsMust.AutoSize = true;
            this.m_picMain.BorderStyle = BorderStyle.FixedSingle;
            this.m_picMain.SizeMode = PictureBoxSizeMode.Zoom;
            this.m_picMain.Location = new Point(90, 106);
            this.m_picMain.Size = new Size(64, 64);
            this.m_cmdMain.Text = "事件图片...";
            this.m_cmdMain.Location = new Point(90, 176);
            this.m_cmdMain.Size = new Size(90, 26);
            this.m_cmdMain.Click += new EventHandler(m_cmdMain_Click);
            this.m_picSmall.BorderStyle = BorderStyle.FixedSingle;
            this.m_picSmall.SizeMode = PictureBoxSizeMode.Zoom;
            this.m_picSmall.Location = new Point(220, 106);
            this.m_picSmall.Size = new Size(32, 32);
            this.m_cmdSmall.Text = "小图标...";
            this.m_cmdSmall.Location = new Point(220, 176);
            this.m_cmdSmall.Size = new Size(90, 26);
            this.m_cmdSmall.Click += new EventHandler(m_cmdSmall_Click);
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new Point(154, 216);
            this.m_cmdOK.Size = new Size(75, 26);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Location = new Point(235, 216);
            this.m_cmdCancel.Size = new Size(75, 26);
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(324, 254);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_lblTitle, m_txtTitle, m_lblType, m_cboEventType, m_chkIsMust, m_picMain, m_cmdMain, m_picSmall, m_cmdSmall, m_cmdOK, m_cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新增事件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
