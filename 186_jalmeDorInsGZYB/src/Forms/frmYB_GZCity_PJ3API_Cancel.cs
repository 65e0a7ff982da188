// 本窗体不在树中, 按其控制器 clsCtl_InsGZPJ3_Cancel 与调用处 (clsInsGZYBPublic.m_mthInsChargeCancel) 写出:
// 广州市医保 PJ3 门诊退费. 载入时按处方号 (m_strRecipeID) 取医保结算记录与费用; 也可按身份证号/就医登记号查询、读 IC 卡;
// 费用表 "选择" 列 (1/0) 双击切换; "退费" 试算确认后结算 (m_blnYBFlag 为真表示已在中心退费).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// PJ3 医保取消业务
    /// </summary>
    public class frmYB_GZCity_PJ3API_Cancel : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        /// <summary>
        /// 处方号 (调用方给出)
        /// </summary>
        public string m_strRecipeID = string.Empty;
        /// <summary>
        /// 病人身份证号 (调用方给出, 与查询号不同时提示)
        /// </summary>
        public string m_strIDCardNo = string.Empty;
        /// <summary>
        /// 是否已在中心退费
        /// </summary>
        public bool m_blnYBFlag = false;
        /// <summary>
        /// 就诊诊断
        /// </summary>
        internal string m_strICD10Code = string.Empty;
        internal string m_strICD10Name = string.Empty;
        #endregion

        #region 控件
        internal ComboBox cboIDType;
        internal TextBox txtIDNo;
        internal Button btnQuery;
        internal Button btnReadCard;
        internal Button btnRefund;
        internal Button btnClose;
        internal Label lblName;
        internal Label lblSex;
        internal Label lblBirthday;
        internal Label lblLnc;
        internal Label lblIndiId;
        internal Label lblPersIdentity;
        internal Label lblPersStatus;
        internal Label lblLastBalance;
        internal Label lblJYDJH;
        internal Label lblICD;
        internal Label labLoading;
        internal DataGridView dgvBizInfo;
        internal DataGridView dgvFeeInfo;
        #endregion

        public frmYB_GZCity_PJ3API_Cancel()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_InsGZPJ3_Cancel();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_InsGZPJ3_Cancel m_objCtl
        {
            get { return (clsCtl_InsGZPJ3_Cancel)objController; }
        }

        private Label m_lblNew(string p_strText, int p_intX, int p_intY, int p_intWidth)
        {
            Label lbl = new Label();
            lbl.Text = p_strText;
            lbl.Location = new Point(p_intX, p_intY);
            lbl.Size = new Size(p_intWidth, 20);
            this.Controls.Add(lbl);
            return lbl;
        }

        private DataGridView m_dgvNew(int p_intY, int p_intHeight)
        {
            DataGridView dgv = new DataGridView();
            dgv.Location = new Point(12, p_intY);
            dgv.Size = new Size(860, p_intHeight);
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.Controls.Add(dgv);
            return dgv;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labLoading = new Label();
            this.labLoading.AutoSize = false;
            this.labLoading.Size = new Size(400, 40);
            this.labLoading.Location = new Point(240, 220);
            this.labLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.labLoading.BorderStyle = BorderStyle.FixedSingle;
            this.labLoading.BackColor = Color.LightYellow;
            this.labLoading.Visible = false;
            this.Controls.Add(this.labLoading);

            this.cboIDType = new ComboBox();
            this.cboIDType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIDType.Items.AddRange(new object[] { "身份证号", "就医登记号" });
            this.cboIDType.Location = new Point(12, 12);
            this.cboIDType.Size = new Size(100, 23);
            this.cboIDType.SelectedIndex = 0;
            this.Controls.Add(this.cboIDType);
            this.txtIDNo = new TextBox();
            this.txtIDNo.Location = new Point(118, 12);
            this.txtIDNo.Size = new Size(200, 23);
            this.txtIDNo.KeyDown += new KeyEventHandler(this.txtIDNo_KeyDown);
            this.Controls.Add(this.txtIDNo);
            this.btnQuery = new Button();
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.Location = new Point(326, 10);
            this.btnQuery.Size = new Size(80, 28);
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.Controls.Add(this.btnQuery);
            this.btnReadCard = new Button();
            this.btnReadCard.Text = "读卡(&R)";
            this.btnReadCard.Location = new Point(412, 10);
            this.btnReadCard.Size = new Size(80, 28);
            this.btnReadCard.Click += new EventHandler(this.btnReadCard_Click);
            this.Controls.Add(this.btnReadCard);
            this.btnRefund = new Button();
            this.btnRefund.Text = "退费(&T)";
            this.btnRefund.Location = new Point(706, 10);
            this.btnRefund.Size = new Size(80, 28);
            this.btnRefund.Click += new EventHandler(this.btnRefund_Click);
            this.Controls.Add(this.btnRefund);
            this.btnClose = new Button();
            this.btnClose.Text = "关闭(&C)";
            this.btnClose.Location = new Point(792, 10);
            this.btnClose.Size = new Size(80, 28);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.Controls.Add(this.btnClose);

            m_lblNew("姓名:", 12, 48, 40);
            this.lblName = m_lblNew("", 52, 48, 100);
            m_lblNew("性别:", 160, 48, 40);
            this.lblSex = m_lblNew("", 200, 48, 50);
            m_lblNew("出生日期:", 258, 48, 70);
            this.lblBirthday = m_lblNew("", 328, 48, 100);
            m_lblNew("单位:", 436, 48, 40);
            this.lblLnc = m_lblNew("", 476, 48, 396);
            m_lblNew("电脑号:", 12, 74, 55);
            this.lblIndiId = m_lblNew("", 67, 74, 110);
            m_lblNew("人员身份:", 185, 74, 70);
            this.lblPersIdentity = m_lblNew("", 255, 74, 100);
            m_lblNew("人员状态:", 363, 74, 70);
            this.lblPersStatus = m_lblNew("", 433, 74, 100);
            m_lblNew("上年余额:", 541, 74, 70);
            this.lblLastBalance = m_lblNew("", 611, 74, 100);
            m_lblNew("就医登记号:", 12, 100, 80);
            this.lblJYDJH = m_lblNew("", 92, 100, 200);
            m_lblNew("诊断:", 300, 100, 40);
            this.lblICD = m_lblNew("", 340, 100, 532);

            this.dgvBizInfo = m_dgvNew(126, 120);
            this.dgvFeeInfo = m_dgvNew(254, 290);
            this.dgvFeeInfo.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.dgvFeeInfo.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvFeeInfo_CellDoubleClick);

            this.ClientSize = new Size(884, 556);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PJ3医保取消业务";
            this.Load += new EventHandler(this.frmYB_GZCity_PJ3API_Cancel_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmYB_GZCity_PJ3API_Cancel_FormClosed);
            this.ResumeLayout(false);
        }

        private void frmYB_GZCity_PJ3API_Cancel_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(m_strIDCardNo))
            {
                txtIDNo.Text = m_strIDCardNo;
            }
            if (!string.IsNullOrEmpty(m_strRecipeID))
            {
                m_objCtl.m_mthLoadRecipeCharge();
            }
        }

        private void frmYB_GZCity_PJ3API_Cancel_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objCtl.m_mthDispose();
        }

        private void txtIDNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnQuery_Click(sender, e);
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthClearBizAndFeeInfo();
            try
            {
                m_objCtl.m_intLoadFee();
            }
            finally
            {
                m_mthHideLoading();
            }
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            clsGZPJ3ICInfo objICInfo;
            if (m_objCtl.m_intGetICInfo(out objICInfo) > 0 && objICInfo != null)
            {
                cboIDType.SelectedIndex = 0;
                txtIDNo.Text = objICInfo.m_str_idcard;
                btnQuery_Click(sender, e);
            }
        }

        private void dgvFeeInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || !dgvFeeInfo.Columns.Contains("选择"))
            {
                return;
            }
            DataGridViewCell cell = dgvFeeInfo.Rows[e.RowIndex].Cells["选择"];
            cell.Value = (cell.Value != null && cell.Value.ToString() == "1") ? "0" : "1";
        }

        private void btnRefund_Click(object sender, EventArgs e)
        {
            if (dgvFeeInfo.Rows.Count == 0)
            {
                MessageBox.Show("没有可退的费用!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string strSerialNo;
            string strFeeBatch;
            bool blnIsUnRegiste;
            int intRes;
            try
            {
                intRes = m_objCtl.m_intChargeTest(out strSerialNo, out strFeeBatch, out blnIsUnRegiste);
            }
            finally
            {
                m_mthHideLoading();
            }
            if (intRes > 0)
            {
                MessageBox.Show("退费成功!" + (blnIsUnRegiste ? "" : "\r\n就诊登记未能取消, 请在医保中心核对。"), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 显示就诊诊断
        /// </summary>
        internal void m_mthSetICDInfo()
        {
            lblICD.Text = string.IsNullOrEmpty(m_strICD10Code) ? m_strICD10Name : "[" + m_strICD10Code + "]" + m_strICD10Name;
        }

        #region 等待信息
        internal void m_mthShowLoading(string p_strMsg)
        {
            labLoading.Text = p_strMsg;
            labLoading.BringToFront();
            labLoading.Show();
            this.Enabled = false;
            this.Update();
        }

        internal void m_mthHideLoading()
        {
            labLoading.Hide();
            this.Enabled = true;
        }
        #endregion
    }
}
