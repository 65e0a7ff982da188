using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Login;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Opr.Register.Svc;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    /// <summary>
    /// 类名：frmTechnicianSign
    /// 功能：检查部位技师签名. 列出申请单(order)的各检查部位及签名技师; 勾选部位后"签名"以签名技师签上
    ///       (构造时给出的医生, 否则用工号密码验证的员工), "确定"保存并返回 OK.
    ///       返回后: m_blnIsAllSigned 各部位是否都已签名, m_strTechnicianName 签名技师(多人以逗号分隔),
    ///       m_strSignDocID/m_strSignDocName 本次签名的技师.
    /// </summary>
    public class frmTechnicianSign : Form
    {
        #region 变量
        /// <summary>
        /// 申请单(预约)ID
        /// </summary>
        private string m_strOrderID = string.Empty;
        /// <summary>
        /// 部位签名
        /// </summary>
        private List<clsCheckPartSign> m_lstSign = new List<clsCheckPartSign>();
        /// <summary>
        /// 登录员工ID
        /// </summary>
        public string m_strLoginEmployeeID = string.Empty;
        /// <summary>
        /// 是否可修改签名(报告已审核时只能查看)
        /// </summary>
        public bool m_blnIsCanModify = true;
        /// <summary>
        /// 各部位是否都已签名
        /// </summary>
        public bool m_blnIsAllSigned = false;
        /// <summary>
        /// 签名技师ID/姓名
        /// </summary>
        public string m_strSignDocID = string.Empty;
        public string m_strSignDocName = string.Empty;
        /// <summary>
        /// 签名技师(多人以逗号分隔)
        /// </summary>
        public string m_strTechnicianName = string.Empty;

        public Label m_lblName;
        private ListView m_lsvPart;
        private ColumnHeader m_clhPart;
        private ColumnHeader m_clhTechnician;
        private Label m_lblSigner;
        private Button m_cmdSign;
        private Button m_cmdClear;
        private Button m_cmdOK;
        private Button m_cmdCancel;
        #endregion

        public frmTechnicianSign(string p_strOrderID)
            : this(p_strOrderID, string.Empty, string.Empty)
        {
        }

        public frmTechnicianSign(string p_strOrderID, string p_strDoctorID, string p_strDoctorName)
        {
            InitializeComponent();
            m_strOrderID = p_strOrderID;
            m_strSignDocID = p_strDoctorID ?? string.Empty;
            m_strSignDocName = p_strDoctorName ?? string.Empty;
        }

        private void InitializeComponent()
        {
            this.m_lblName = new Label();
            this.m_lsvPart = new ListView();
            this.m_clhPart = new ColumnHeader();
            this.m_clhTechnician = new ColumnHeader();
            this.m_lblSigner = new Label();
            this.m_cmdSign = new Button();
            this.m_cmdClear = new Button();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            // m_lblName
            this.m_lblName.Location = new Point(12, 10);
            this.m_lblName.Size = new Size(400, 20);
            this.m_lblName.Text = "病人姓名：";
            // m_lsvPart
            this.m_lsvPart.CheckBoxes = true;
            this.m_lsvPart.Columns.AddRange(new ColumnHeader[] { this.m_clhPart, this.m_clhTechnician });
            this.m_lsvPart.FullRowSelect = true;
            this.m_lsvPart.GridLines = true;
            this.m_lsvPart.Location = new Point(12, 34);
            this.m_lsvPart.Size = new Size(400, 220);
            this.m_lsvPart.View = View.Details;
            this.m_clhPart.Text = "检查部位";
            this.m_clhPart.Width = 230;
            this.m_clhTechnician.Text = "签名技师";
            this.m_clhTechnician.Width = 150;
            // m_lblSigner
            this.m_lblSigner.Location = new Point(12, 262);
            this.m_lblSigner.Size = new Size(400, 20);
            this.m_lblSigner.Text = "签名技师：";
            // buttons
            this.m_cmdSign.Location = new Point(12, 290);
            this.m_cmdSign.Size = new Size(90, 28);
            this.m_cmdSign.Text = "签名(&S)";
            this.m_cmdSign.Click += new EventHandler(this.m_cmdSign_Click);
            this.m_cmdClear.Location = new Point(112, 290);
            this.m_cmdClear.Size = new Size(90, 28);
            this.m_cmdClear.Text = "清除签名(&D)";
            this.m_cmdClear.Click += new EventHandler(this.m_cmdClear_Click);
            this.m_cmdOK.Location = new Point(222, 290);
            this.m_cmdOK.Size = new Size(90, 28);
            this.m_cmdOK.Text = "确定(&O)";
            this.m_cmdOK.Click += new EventHandler(this.m_cmdOK_Click);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.m_cmdCancel.Location = new Point(322, 290);
            this.m_cmdCancel.Size = new Size(90, 28);
            this.m_cmdCancel.Text = "取消(&C)";
            // frmTechnicianSign
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(424, 330);
            this.Controls.Add(this.m_lblName);
            this.Controls.Add(this.m_lsvPart);
            this.Controls.Add(this.m_lblSigner);
            this.Controls.Add(this.m_cmdSign);
            this.Controls.Add(this.m_cmdClear);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTechnicianSign";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "检查部位技师签名";
            this.Load += new EventHandler(this.frmTechnicianSign_Load);
            this.ResumeLayout(false);
        }

        private void frmTechnicianSign_Load(object sender, EventArgs e)
        {
            List<clsCheckPartSign> lstSign = null;
            Inf_clsTechnicianSign_QuerySvc objSvc = clsServiceProxyFactory.Create<Inf_clsTechnicianSign_QuerySvc>();
            objSvc.m_lngGetSign(m_strOrderID, out lstSign, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            m_lstSign = lstSign ?? new List<clsCheckPartSign>();
            m_mthShowSign();
            m_lblSigner.Text = "签名技师：" + m_strSignDocName;
            m_cmdSign.Enabled = m_blnIsCanModify;
            m_cmdClear.Enabled = m_blnIsCanModify;
        }

        /// <summary>
        /// 显示部位签名
        /// </summary>
        private void m_mthShowSign()
        {
            m_lsvPart.BeginUpdate();
            m_lsvPart.Items.Clear();
            foreach (clsCheckPartSign objSign in m_lstSign)
            {
                ListViewItem item = new ListViewItem(objSign.m_strCheckPart);
                item.SubItems.Add(objSign.m_strTechnicianName);
                // 未签名的部位默认勾选
                item.Checked = string.IsNullOrEmpty(objSign.m_strTechnicianID) && string.IsNullOrEmpty(objSign.m_strTechnicianName);
                item.Tag = objSign;
                m_lsvPart.Items.Add(item);
            }
            m_lsvPart.EndUpdate();
        }

        /// <summary>
        /// 签名: 没有指定签名技师时先验证工号密码
        /// </summary>
        private void m_cmdSign_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(m_strSignDocID) || string.IsNullOrEmpty(m_strSignDocName))
            {
                frmVerifyEmpByPwd frmVerify = new frmVerifyEmpByPwd();
                if (frmVerify.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                m_strSignDocID = frmVerify.m_StrEmpID;
                m_strSignDocName = frmVerify.m_StrEmpName;
                m_lblSigner.Text = "签名技师：" + m_strSignDocName;
            }
            if (m_lsvPart.CheckedItems.Count == 0)
            {
                MessageBox.Show("请勾选要签名的检查部位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (ListViewItem item in m_lsvPart.CheckedItems)
            {
                clsCheckPartSign objSign = (clsCheckPartSign)item.Tag;
                objSign.m_strTechnicianID = m_strSignDocID;
                objSign.m_strTechnicianName = m_strSignDocName;
                item.SubItems[1].Text = m_strSignDocName;
                item.Checked = false;
            }
        }

        /// <summary>
        /// 清除勾选部位的签名
        /// </summary>
        private void m_cmdClear_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in m_lsvPart.CheckedItems)
            {
                clsCheckPartSign objSign = (clsCheckPartSign)item.Tag;
                objSign.m_strTechnicianID = string.Empty;
                objSign.m_strTechnicianName = string.Empty;
                item.SubItems[1].Text = string.Empty;
            }
        }

        /// <summary>
        /// 确定: 保存部位签名
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_blnIsCanModify && m_lstSign.Count > 0)
            {
                Inf_clsTechnicianSign_ModifySvc objSvc = clsServiceProxyFactory.Create<Inf_clsTechnicianSign_ModifySvc>();
                if (objSvc.m_lngUpdateSign(m_strOrderID, m_lstSign, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
                {
                    MessageBox.Show("保存签名失败，请重新签名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            m_blnIsAllSigned = m_lstSign.Count > 0;
            List<string> lstName = new List<string>();
            foreach (clsCheckPartSign objSign in m_lstSign)
            {
                if (string.IsNullOrEmpty(objSign.m_strTechnicianName))
                {
                    m_blnIsAllSigned = false;
                }
                else if (!lstName.Contains(objSign.m_strTechnicianName))
                {
                    lstName.Add(objSign.m_strTechnicianName);
                }
            }
            m_strTechnicianName = string.Join(",", lstName.ToArray());
            this.DialogResult = DialogResult.OK;
        }
    }
}
