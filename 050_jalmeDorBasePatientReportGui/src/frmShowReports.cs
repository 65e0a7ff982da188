using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace jalmeDor.Base.PatientReport.Gui
{
    /// <summary>
    /// 患者报告查询：按卡号/姓名/住院号找到患者，左侧树列出各医院的检验、检查、病历、心电图等报告，
    /// 双击报告在右侧预览、打印。控件与事件由 clsCtl_ShowReports 使用。
    /// </summary>
    public partial class frmShowReports : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private clsCtl_ShowReports m_objController;
        private string m_strPatientID = "";
        private string m_strInPatientID = "";

        public frmShowReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 打开时按卡号查询
        /// </summary>
        public frmShowReports(string p_strCardNo)
            : this()
        {
            m_txtCardNo.Text = p_strCardNo == null ? "" : p_strCardNo.Trim();
        }

        /// <summary>
        /// 打开时按卡号（无卡号时按住院号）查询
        /// </summary>
        public frmShowReports(string p_strCardNo, string p_strInPatientID)
            : this(p_strCardNo)
        {
            m_txtINPatientID.Text = p_strInPatientID == null ? "" : p_strInPatientID.Trim();
        }

        public override void CreateController()
        {
            m_objController = new clsCtl_ShowReports();
            m_objController.Set_GUI_Apperance(this);
        }

        /// <summary>
        /// 作为独立窗口显示（其它模块调用）
        /// </summary>
        public void m_mthSetShow()
        {
            this.WindowState = FormWindowState.Maximized;
            this.Show();
        }

        #region 患者信息
        public string PatientCardID
        {
            get { return m_txtCardNo.Text.Trim(); }
            set { m_txtCardNo.Text = value; }
        }

        public string PatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        public string PatientName
        {
            get { return m_txtPatientName.Text.Trim(); }
            set { m_txtPatientName.Text = value; }
        }

        public string PatientSex
        {
            get { return m_lblSex.Text; }
            set { m_lblSex.Text = value; }
        }

        public string PatientAge
        {
            get { return m_lblAge.Text; }
            set { m_lblAge.Text = value; }
        }

        /// <summary>
        /// 住院号（文本框）
        /// </summary>
        public string INPatientID
        {
            get { return m_txtINPatientID.Text.Trim(); }
            set { m_txtINPatientID.Text = value; }
        }

        /// <summary>
        /// 查到的患者的住院号（检验接口用）
        /// </summary>
        public string InPatientID
        {
            get { return m_strInPatientID; }
            set { m_strInPatientID = value; }
        }
        #endregion

        #region 事件
        private void frmShowReports_Load(object sender, EventArgs e)
        {
            m_objController.m_mthGetSettings();
            m_objController.m_mthFormLoad();
            if (m_txtCardNo.Text.Trim() != "")
            {
                m_mthQuery(1, m_txtCardNo.Text.Trim());
            }
            else if (m_txtINPatientID.Text.Trim() != "")
            {
                m_objController.m_mthFindPatientIDByInHjalririaNo(m_txtINPatientID.Text.Trim());
            }
        }

        /// <summary>
        /// p_intFlag：1 按卡号，2 按姓名。只查到一人时直接加载报告树，多人时列出供选择。
        /// </summary>
        private void m_mthQuery(int p_intFlag, string p_strValue)
        {
            m_strPatientID = "";
            listView1.Visible = false;
            m_objController.m_mthFindPatientInfo(p_intFlag, p_strValue);
            if (!listView1.Visible && m_strPatientID != "")
            {
                m_objController.m_mthLoadNodes(m_strPatientID);
            }
        }

        private void m_txtCardNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_txtCardNo.Text.Trim() != "")
            {
                m_mthQuery(1, m_txtCardNo.Text.Trim());
            }
        }

        private void m_txtPatientName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_txtPatientName.Text.Trim() != "")
            {
                m_mthQuery(2, m_txtPatientName.Text.Trim());
            }
        }

        private void m_txtINPatientID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && m_txtINPatientID.Text.Trim() != "")
            {
                m_objController.m_mthFindPatientIDByInHjalririaNo(m_txtINPatientID.Text.Trim());
            }
        }

        private void m_btnQuery_Click(object sender, EventArgs e)
        {
            if (m_txtCardNo.Text.Trim() != "")
            {
                m_mthQuery(1, m_txtCardNo.Text.Trim());
            }
            else if (m_txtPatientName.Text.Trim() != "")
            {
                m_mthQuery(2, m_txtPatientName.Text.Trim());
            }
            else if (m_txtINPatientID.Text.Trim() != "")
            {
                m_objController.m_mthFindPatientIDByInHjalririaNo(m_txtINPatientID.Text.Trim());
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            m_objController.m_mthListViewDoubleClick();
            if (m_strPatientID != "")
            {
                m_objController.m_mthLoadNodes(m_strPatientID);
            }
        }

        /// <summary>
        /// 双击尚未展开的报告分类时取该类记录，双击记录时预览
        /// </summary>
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            TreeNode tn = treeView1.SelectedNode;
            if (tn != null && tn.Tag is clsDataBase && tn.Nodes.Count == 0)
            {
                m_objController.objMain = (clsDataBase)tn.Tag;
                m_objController.m_mthAfterExpand();
                tn.Expand();
            }
            else
            {
                m_objController.m_mthDoubleClick();
            }
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            m_objController.m_mthBeginPrint(e);
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            m_objController.m_mthPrintPreView(e);
        }

        private void m_btnPrint_Click(object sender, EventArgs e)
        {
            if (printPreviewControl1.Document == null)
            {
                return;
            }
            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = printPreviewControl1.Document;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    printPreviewControl1.Document.Print();
                }
            }
        }

        private void m_btnOpenImage_Click(object sender, EventArgs e)
        {
            m_objController.m_mthOpenImage();
        }

        private void m_btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 打印选中的图像
        /// </summary>
        public void btnCheckPrintImage_Click(object sender, EventArgs e)
        {
            m_objController.m_mthRefreshPrintView();
        }

        public void btnCancelPrintImage_Click(object sender, EventArgs e)
        {
            pnlImageList.Visible = false;
            pnlImageList.Controls.Clear();
        }

        public void btnDownImage_Click(object sender, EventArgs e)
        {
            m_objController.m_mthDownImage();
        }

        /// <summary>
        /// “查看原图”：显示同序号缩略图（AccessibleDescription 为链接的 Tag）所对应的原图文件
        /// </summary>
        public void llblShowBigImage_Click(object sender, EventArgs e)
        {
            LinkLabel llbl = sender as LinkLabel;
            if (llbl == null || llbl.Tag == null)
            {
                return;
            }
            foreach (System.Windows.Forms.Control ctl in pnlImageList.Controls)
            {
                if (ctl is PictureBox && ctl.AccessibleDescription == llbl.Tag.ToString() && ctl.Tag != null)
                {
                    Image img = m_objController.m_mthGetImageObj(ctl.Tag.ToString());
                    if (img == null)
                    {
                        return;
                    }
                    Form frm = new Form();
                    frm.Text = "查看原图";
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.Size = new Size(Math.Min(img.Width + 20, 1024), Math.Min(img.Height + 40, 768));
                    PictureBox pb = new PictureBox();
                    pb.Dock = DockStyle.Fill;
                    pb.SizeMode = PictureBoxSizeMode.Zoom;
                    pb.Image = img;
                    frm.Controls.Add(pb);
                    frm.ShowDialog(this);
                    return;
                }
            }
        }
        #endregion
    }
}
