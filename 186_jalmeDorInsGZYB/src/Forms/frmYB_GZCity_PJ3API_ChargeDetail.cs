// 本窗体不在树中, 按调用处 (clsCtl_InsGZPJ3_Cancel.m_intChargeTest) 写出: PJ3 试算结果确认.
// m_mthShowPayInfo 列出中心返回的支付信息; 确定时 m_eumResultType 为 OK, m_decCashPay 为病人现金部分 (总金额 - 社保支付).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// PJ3 医保试算支付明细
    /// </summary>
    public class frmYB_GZCity_PJ3API_ChargeDetail : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        public enum eumFormResultType
        {
            OK,
            Cancel
        }

        public eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        /// <summary>
        /// 现金支付 (总金额 - 社保支付)
        /// </summary>
        public decimal m_decCashPay = 0;

        internal DataGridView dgvPayInfo;
        internal Label lblCashPay;
        internal Button btnOK;
        internal Button btnCancel;

        public frmYB_GZCity_PJ3API_ChargeDetail()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.dgvPayInfo = new DataGridView();
            this.lblCashPay = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayInfo)).BeginInit();
            this.SuspendLayout();
            this.dgvPayInfo.Location = new Point(12, 12);
            this.dgvPayInfo.Size = new Size(420, 300);
            this.dgvPayInfo.AllowUserToAddRows = false;
            this.dgvPayInfo.AllowUserToDeleteRows = false;
            this.dgvPayInfo.ReadOnly = true;
            this.dgvPayInfo.RowHeadersVisible = false;
            this.dgvPayInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.lblCashPay.Location = new Point(12, 324);
            this.lblCashPay.Size = new Size(240, 20);
            this.lblCashPay.Font = new Font(this.Font, FontStyle.Bold);
            this.btnOK.Location = new Point(262, 318);
            this.btnOK.Size = new Size(80, 30);
            this.btnOK.Text = "结算(&O)";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(352, 318);
            this.btnCancel.Size = new Size(80, 30);
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(444, 360);
            this.Controls.Add(this.dgvPayInfo);
            this.Controls.Add(this.lblCashPay);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PJ3医保试算结果";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPayInfo)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 显示试算返回的支付信息
        /// </summary>
        public void m_mthShowPayInfo(clsGZPJ3MZRegisterOutParaPayInfo p_objPayInfo)
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("项目");
            dtb.Columns.Add("金额");
            if (p_objPayInfo != null)
            {
                dtb.Rows.Add("医院总金额", p_objPayInfo.m_str_zyzje);
                dtb.Rows.Add("社保支付金额合计", p_objPayInfo.m_str_sbzfje);
                dtb.Rows.Add("基本账户支付金额", p_objPayInfo.m_str_zhzfje);
                dtb.Rows.Add("不符项目支付金额", p_objPayInfo.m_str_bfxmzfje);
                dtb.Rows.Add("欠费金额", p_objPayInfo.m_str_qfje);
                dtb.Rows.Add("个人支付1", p_objPayInfo.m_str_grzfje1);
                dtb.Rows.Add("个人支付2", p_objPayInfo.m_str_grzfje2);
                dtb.Rows.Add("个人支付3", p_objPayInfo.m_str_grzfje3);
                dtb.Rows.Add("超限支付金额", p_objPayInfo.m_str_cxzfje);
                dtb.Rows.Add("医院负担金额", p_objPayInfo.m_str_yyfdje);
                dtb.Rows.Add("现金支付(单位)", p_objPayInfo.m_str_cash_pay_com);
                dtb.Rows.Add("账户支付(单位)", p_objPayInfo.m_str_acct_pay_com);
                dtb.Rows.Add("现金支付(个人)", p_objPayInfo.m_str_cash_pay_own);
                dtb.Rows.Add("账户支付(个人)", p_objPayInfo.m_str_acct_pay_own);
                m_decCashPay = jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(p_objPayInfo.m_str_zyzje)
                             - jalmeDor.Ins.Base.clsInsPublic.m_decConvertObjToDecimal(p_objPayInfo.m_str_sbzfje);
            }
            dgvPayInfo.DataSource = dtb;
            lblCashPay.Text = "现金支付: " + m_decCashPay.ToString("0.00");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.OK;
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.Cancel;
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
