using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 工伤医保门诊收费: 收费员选定待遇类别后由 clsInsGDGSYBPublic 打开; 读身份证/查人员并登记, 试算结算, 撤销登记, 退费,
    /// 累计与基金状态查询. 由 clsCtl_Api_MZController 驱动.
    /// </summary>
    public class frmYB_GDSGS_Api_MZCharge : frmMDI_Child_Base
    {
        #region 调用方传入/控制类回写
        public ArrayList m_objChargeItemArr;
        public DataTable m_dtbCharegeInfo;
        public string m_strIDCardNo = string.Empty;
        public string m_strCardNO = string.Empty;
        public string m_strBizTypeCode = string.Empty;
        public string m_strBizTypeName = string.Empty;
        public string m_strTreatmentTypeCode = string.Empty;
        public string m_strTreatmentTypeName = string.Empty;
        public string m_strRecipeID = string.Empty;
        public string m_strRoundingCode = string.Empty;
        public string m_strICD10Code = string.Empty;
        public string m_strICD10Name = string.Empty;
        public string m_strYBICDCode = string.Empty;
        public string m_strIndiId = string.Empty;
        public string m_strJYDJH = string.Empty;
        public string baa027 = string.Empty;
        public string aae005 = string.Empty;
        public bool m_blnYBFlag = false;
        public decimal m_decYBVal = 0;

        /// <summary>
        /// 个人电脑号(查询窗按此名取)
        /// </summary>
        public string p_strIndiID
        {
            get { return m_strIndiId; }
        }
        #endregion

        #region 控件
        internal TextBox txtIDCardNo;
        internal Button btnReadCard;
        internal Button btnRegister;
        internal Button btnUnRegister;
        internal Button btnTest;
        internal Button btnCancelCharge;
        internal Button btnQuery410004;
        internal Button btnQuery410005;
        internal LinkLabel lnkICD;
        internal Label lblName;
        internal Label lblSex;
        internal Label lblBirthday;
        internal Label lblIndiId;
        internal Label lblLnc;
        internal Label lblPersStatus;
        internal Label lblJYDJH;
        internal Label lblType;
        internal Label lblLoading;
        internal DataGridView dgvChargeItem;
        #endregion

        public frmYB_GDSGS_Api_MZCharge()
        {
            InitializeComponent();
        }

        public override void CreateController()
        {
            this.objController = new clsCtl_Api_MZController();
            this.objController.Set_GUI_Apperance(this);
        }

        private clsCtl_Api_MZController m_objCtl
        {
            get { return (clsCtl_Api_MZController)this.objController; }
        }

        private void InitializeComponent()
        {
            txtIDCardNo = new TextBox();
            btnReadCard = clsFormLayout.Button("查询人员", new EventHandler(btnReadCard_Click));
            btnRegister = clsFormLayout.Button("登记(F2)", new EventHandler(btnRegister_Click));
            btnUnRegister = clsFormLayout.Button("撤销登记", new EventHandler(btnUnRegister_Click));
            btnTest = clsFormLayout.Button("试算结算(F5)", new EventHandler(btnTest_Click));
            btnCancelCharge = clsFormLayout.Button("退费", new EventHandler(btnCancelCharge_Click));
            btnQuery410004 = clsFormLayout.Button("累计信息", new EventHandler(btnQuery410004_Click));
            btnQuery410005 = clsFormLayout.Button("基金状态", new EventHandler(btnQuery410005_Click));
            lnkICD = new LinkLabel();
            lnkICD.AutoSize = true;
            lnkICD.Margin = new Padding(6, 8, 0, 0);
            lnkICD.Text = "诊断:";
            lnkICD.LinkClicked += new LinkLabelLinkClickedEventHandler(lnkICD_LinkClicked);
            lblName = clsFormLayout.Label("");
            lblSex = clsFormLayout.Label("");
            lblBirthday = clsFormLayout.Label("");
            lblIndiId = clsFormLayout.Label("");
            lblLnc = clsFormLayout.Label("");
            lblPersStatus = clsFormLayout.Label("");
            lblJYDJH = clsFormLayout.Label("");
            lblType = clsFormLayout.Label("");
            lblLoading = clsFormLayout.Label("");
            btnUnRegister.Enabled = false;
            btnTest.Enabled = false;

            dgvChargeItem = new DataGridView();
            clsFormLayout.Grid(dgvChargeItem);
            string[][] cols = new string[][] {
                new string[] { "colXh", "序号" }, new string[] { "colXmbh", "项目编号" }, new string[] { "colXmmc", "项目名称" },
                new string[] { "colGg", "规格" }, new string[] { "colJx", "剂型" }, new string[] { "colDj", "单价" },
                new string[] { "colSl", "数量" }, new string[] { "colJe", "金额" }, new string[] { "colItemType", "类别" },
                new string[] { "colItemTypeName", "类别名称" }, new string[] { "colRangeFlag", "目录内" }, new string[] { "colRemark", "备注" } };
            foreach (string[] col in cols)
            {
                dgvChargeItem.Columns.Add(col[0], col[1]);
            }

            FlowLayoutPanel pnlTop = clsFormLayout.Panel(DockStyle.Top, 96);
            clsFormLayout.Add(pnlTop, "身份证号", txtIDCardNo, 160);
            pnlTop.Controls.Add(btnReadCard);
            pnlTop.Controls.Add(btnRegister);
            pnlTop.Controls.Add(btnUnRegister);
            pnlTop.Controls.Add(btnTest);
            pnlTop.Controls.Add(btnCancelCharge);
            pnlTop.Controls.Add(btnQuery410004);
            pnlTop.Controls.Add(btnQuery410005);
            pnlTop.Controls.Add(lblType);
            pnlTop.Controls.Add(clsFormLayout.Label("姓名:"));
            pnlTop.Controls.Add(lblName);
            pnlTop.Controls.Add(clsFormLayout.Label("性别:"));
            pnlTop.Controls.Add(lblSex);
            pnlTop.Controls.Add(clsFormLayout.Label("出生日期:"));
            pnlTop.Controls.Add(lblBirthday);
            pnlTop.Controls.Add(clsFormLayout.Label("个人电脑号:"));
            pnlTop.Controls.Add(lblIndiId);
            pnlTop.Controls.Add(clsFormLayout.Label("单位:"));
            pnlTop.Controls.Add(lblLnc);
            pnlTop.Controls.Add(lblPersStatus);
            pnlTop.Controls.Add(clsFormLayout.Label("就医登记号:"));
            pnlTop.Controls.Add(lblJYDJH);
            pnlTop.Controls.Add(lnkICD);

            FlowLayoutPanel pnlBottom = clsFormLayout.Panel(DockStyle.Bottom, 26);
            pnlBottom.Controls.Add(lblLoading);

            this.Controls.Add(dgvChargeItem);
            this.Controls.Add(pnlBottom);
            this.Controls.Add(pnlTop);
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frm_KeyDown);
            this.Load += new EventHandler(frm_Load);
            this.Text = "工伤医保门诊收费";
        }

        private void frm_Load(object sender, EventArgs e)
        {
            txtIDCardNo.Text = m_strIDCardNo;
            lblType.Text = m_strBizTypeName + " " + m_strTreatmentTypeName;
            m_objCtl.m_mthLoadChargeItem();
        }

        private void frm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2 && btnRegister.Enabled) btnRegister_Click(sender, e);
            else if (e.KeyCode == Keys.F5 && btnTest.Enabled) btnTest_Click(sender, e);
        }

        /// <summary>
        /// 显示诊断
        /// </summary>
        public void m_mthSetICDInfo()
        {
            lnkICD.Text = "诊断:" + m_strICD10Code + " " + m_strICD10Name;
        }

        /// <summary>
        /// 底部提示正在做的事
        /// </summary>
        public void m_mthShowLoading(string p_strMessage)
        {
            lblLoading.Text = p_strMessage;
            lblLoading.Refresh();
        }

        private void btnReadCard_Click(object sender, EventArgs e)
        {
            m_objCtl.m_intRegister(m_strTreatmentTypeCode);
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            m_objCtl.m_intRegister(m_strTreatmentTypeCode);
        }

        private void btnUnRegister_Click(object sender, EventArgs e)
        {
            m_objCtl.m_intUnRegister();
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            if (m_objCtl.m_intChargeTest() > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancelCharge_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthCancelCharge();
        }

        private void btnQuery410004_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthGet_bizh410004();
        }

        private void btnQuery410005_Click(object sender, EventArgs e)
        {
            m_objCtl.m_mthGet_bizh410005();
        }

        private void lnkICD_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            m_objCtl.m_intGetRecipeInfo();
        }
    }
}
