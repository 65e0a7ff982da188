// 本窗体不在树中, 按调用处 (clsInsGZYBPublic.m_lngInsGZYBCharge_MZ, 参数 0333 走 PJ 接口时) 写出: 广州市医保 PJ3 门诊结算.
// 调用方给出收费项目、身份证号、卡号、业务/待遇类型与处方号; 载入时取处方的科室与诊断, 以身份证号取参保人 (可改号或读卡重取),
// "结算" 由控制器 clsCtl_InsGZPJ3 试算、确认并结算. 结果: m_blnYBFlag (已结算), m_decAcctMny (社保支付), m_decYBVal (病人自付).
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// PJ3 医保门诊结算
    /// </summary>
    public class frmYB_GZCity_PJ3API : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region 变量
        public ArrayList m_objChargeItemArr = null;
        public string m_strIDCardNo = string.Empty;
        public string m_strCardNO = string.Empty;
        public string m_strBizTypeCode = string.Empty;
        public string m_strBizTypeName = string.Empty;
        public string m_strTreatmentTypeCode = string.Empty;
        public string m_strTreatmentTypeName = string.Empty;
        public string m_strRecipeID = string.Empty;
        /// <summary>
        /// 是否已结算
        /// </summary>
        public bool m_blnYBFlag = false;
        /// <summary>
        /// 病人自付金额
        /// </summary>
        public decimal m_decYBVal = 0;
        /// <summary>
        /// 社保支付金额
        /// </summary>
        public decimal m_decAcctMny = 0;
        internal string m_strDeptID = string.Empty;
        internal string m_strDeptName = string.Empty;
        internal string m_strICD10Code = string.Empty;
        internal string m_strICD10Name = string.Empty;
        #endregion

        #region 控件
        internal TextBox txtIDNo;
        internal Button btnQuery;
        internal Button btnReadCard;
        internal Button btnCharge;
        internal Button btnClose;
        internal Label lblName;
        internal Label lblSex;
        internal Label lblBirthday;
        internal Label lblLnc;
        internal Label lblIndiId;
        internal Label lblPersIdentity;
        internal Label lblPersStatus;
        internal Label lblLastBalance;
        internal Label lblBizType;
        internal Label lblICD;
        internal Label lblTotal;
        internal Label labLoading;
        internal DataGridView dgvFeeInfo;
        #endregion

        public frmYB_GZCity_PJ3API()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            objController = new clsCtl_InsGZPJ3();
            objController.Set_GUI_Apperance(this);
        }

        private clsCtl_InsGZPJ3 m_objCtl
        {
            get { return (clsCtl_InsGZPJ3)objController; }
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

        private Button m_btnNew(string p_strText, int p_intX, EventHandler p_evtClick)
        {
            Button btn = new Button();
            btn.Text = p_strText;
            btn.Location = new Point(p_intX, 10);
            btn.Size = new Size(80, 28);
            btn.Click += p_evtClick;
            this.Controls.Add(btn);
            return btn;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.labLoading = new Label();
            this.labLoading.Size = new Size(400, 40);
            this.labLoading.Location = new Point(200, 200);
            this.labLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.labLoading.BorderStyle = BorderStyle.FixedSingle;
            this.labLoading.BackColor = Color.LightYellow;
            this.labLoading.Visible = false;
            this.Controls.Add(this.labLoading);

            m_lblNew("身份证号:", 12, 15, 70);
            this.txtIDNo = new TextBox();
            this.txtIDNo.Location = new Point(82, 12);
            this.txtIDNo.Size = new Size(190, 23);
            this.txtIDNo.KeyDown += new KeyEventHandler(this.txtIDNo_KeyDown);
            this.Controls.Add(this.txtIDNo);
            this.btnQuery = m_btnNew("查询(&Q)", 280, new EventHandler(this.btnQuery_Click));
            this.btnReadCard = m_btnNew("读卡(&R)", 366, new EventHandler(this.btnReadCard_Click));
            this.btnCharge = m_btnNew("结算(&S)", 620, new EventHandler(this.btnCharge_Click));
            this.btnClose = m_btnNew("关闭(&C)", 706, new EventHandler(this.btnClose_Click));

            m_lblNew("姓名:", 12, 48, 40);
            this.lblName = m_lblNew("", 52, 48, 100);
            m_lblNew("性别:", 160, 48, 40);
            this.lblSex = m_lblNew("", 200, 48, 50);
            m_lblNew("出生日期:", 258, 48, 70);
            this.lblBirthday = m_lblNew("", 328, 48, 100);
            m_lblNew("单位:", 436, 48, 40);
            this.lblLnc = m_lblNew("", 476, 48, 310);
            m_lblNew("电脑号:", 12, 74, 55);
            this.lblIndiId = m_lblNew("", 67, 74, 110);
            m_lblNew("人员身份:", 185, 74, 70);
            this.lblPersIdentity = m_lblNew("", 255, 74, 100);
            m_lblNew("人员状态:", 363, 74, 70);
            this.lblPersStatus = m_lblNew("", 433, 74, 100);
            m_lblNew("账户余额:", 541, 74, 70);
            this.lblLastBalance = m_lblNew("", 611, 74, 100);
            m_lblNew("业务类型:", 12, 100, 70);
            this.lblBizType = m_lblNew("", 82, 100, 220);
            m_lblNew("诊断:", 310, 100, 40);
            this.lblICD = m_lblNew("", 350, 100, 436);

            this.dgvFeeInfo = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeeInfo)).BeginInit();
            this.dgvFeeInfo.Location = new Point(12, 126);
            this.dgvFeeInfo.Size = new Size(774, 300);
            this.dgvFeeInfo.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.dgvFeeInfo.AllowUserToAddRows = false;
            this.dgvFeeInfo.AllowUserToDeleteRows = false;
            this.dgvFeeInfo.ReadOnly = true;
            this.dgvFeeInfo.RowHeadersVisible = false;
            string[] arrHeader = new string[] { "序号", "项目编码", "项目名称", "规格", "单位", "单价", "数量", "金额", "医保编码" };
            for (int i = 0; i < arrHeader.Length; i++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = "col" + i.ToString();
                col.HeaderText = arrHeader[i];
                col.Width = (i == 2) ? 200 : 70;
                this.dgvFeeInfo.Columns.Add(col);
            }
            ((System.ComponentModel.ISupportInitialize)(this.dgvFeeInfo)).EndInit();
            this.Controls.Add(this.dgvFeeInfo);
            this.lblTotal = m_lblNew("", 12, 434, 300);
            this.lblTotal.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;

            this.ClientSize = new Size(798, 462);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PJ3医保门诊结算";
            this.Load += new EventHandler(this.frmYB_GZCity_PJ3API_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmYB_GZCity_PJ3API_FormClosed);
            this.ResumeLayout(false);
        }

        private void frmYB_GZCity_PJ3API_Load(object sender, EventArgs e)
        {
            this.Text = "PJ3医保门诊结算 - " + m_strBizTypeName;
            lblBizType.Text = m_strBizTypeName + (string.IsNullOrEmpty(m_strTreatmentTypeName) ? "" : " / " + m_strTreatmentTypeName);
            txtIDNo.Text = m_strIDCardNo;
            decimal decTotal = 0;
            int intNo = 0;
            foreach (object obj in m_objChargeItemArr ?? new ArrayList())
            {
                jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO objItem = obj as jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO;
                if (objItem == null)
                {
                    continue;
                }
                intNo++;
                dgvFeeInfo.Rows.Add(new object[] { intNo.ToString(), objItem.ItemCode, objItem.ItemName, objItem.Standard, objItem.Unit,
                    objItem.Price.ToString(), objItem.Qty.ToString(), objItem.Total.ToString(), objItem.YBItemCode });
                decTotal += objItem.Total;
            }
            lblTotal.Text = "费用合计: " + decTotal.ToString("0.00");
            m_objCtl.m_mthLoadRecipe();
            lblICD.Text = string.IsNullOrEmpty(m_strICD10Code) ? m_strICD10Name : "[" + m_strICD10Code + "]" + m_strICD10Name;
            if (!string.IsNullOrEmpty(m_strIDCardNo))
            {
                btnQuery_Click(sender, e);
            }
        }

        private void frmYB_GZCity_PJ3API_FormClosed(object sender, FormClosedEventArgs e)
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
            string strIDCard = txtIDNo.Text.Trim();
            if (strIDCard == string.Empty)
            {
                MessageBox.Show("请输入身份证号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_mthShowLoading("正在获取参保人信息...");
            int intRes;
            try
            {
                intRes = m_objCtl.m_intGetPerson(strIDCard);
            }
            finally
            {
                m_mthHideLoading();
            }
            clsGZPJ3PersonInfo objPerson = intRes > 0 ? m_objCtl.m_objPersonInfo : null;
            lblName.Text = objPerson == null ? "" : objPerson.m_str_name;
            lblSex.Text = objPerson == null ? "" : objPerson.m_str_sex;
            lblBirthday.Text = objPerson == null ? "" : objPerson.m_str_birthday;
            lblLnc.Text = objPerson == null ? "" : objPerson.m_str_corp_name;
            lblIndiId.Text = objPerson == null ? "" : objPerson.m_str_indi_id;
            lblPersIdentity.Text = objPerson == null ? "" : objPerson.m_str_pers_identity;
            lblPersStatus.Text = objPerson == null ? "" : objPerson.m_str_pers_status;
            lblLastBalance.Text = objPerson == null ? "" : objPerson.m_str_last_balance;
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            clsGZPJ3ICInfo objICInfo;
            if (m_objCtl.m_intGetICInfo(out objICInfo) > 0 && objICInfo != null)
            {
                txtIDNo.Text = objICInfo.m_str_idcard;
                btnQuery_Click(sender, e);
            }
        }

        private void btnCharge_Click(object sender, EventArgs e)
        {
            if (m_objCtl.m_intCharge() > 0)
            {
                MessageBox.Show("医保结算成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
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
