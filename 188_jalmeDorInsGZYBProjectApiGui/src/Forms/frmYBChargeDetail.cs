// 医保结算费用信息(预结算确认/已结算撤销)对话框: 按 clsInsGZYBPublic 与 clsCtl_OpdYBCharge 的调用写出(原窗体文件缺失).
// 显示结算信息各项; 确定 OK, 取消 Cancel, 撤销医保结算 YBUnCharege, 扫医保电子凭证后结算 ScanYBECredntials(扫码内容 QRCode).
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using jalmeDor.Ins.GZYBProjectApi.ValueObject;

namespace jalmeDor.Ins.GZYBProjectApi.Gui
{
    public partial class frmYBChargeDetail : Form
    {
        public enum eumFormResultType
        {
            OK,
            Cancel,
            YBUnCharege,
            ScanYBECredntials
        }

        /// <summary>
        /// 以按钮以外的方式关闭即为取消
        /// </summary>
        internal eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        /// <summary>现金支付额度</summary>
        internal decimal m_decCashPay = 0;
        /// <summary>医保支付金额(总额 - 现金支付)</summary>
        internal decimal m_decAcctMny = 0;
        /// <summary>扫得的医保电子凭证</summary>
        internal string QRCode = string.Empty;

        private DataGridView dgvPayInfo = new DataGridView();
        private TextBox txtQRCode = new TextBox();
        private Button btnOK = new Button();
        private Button btnScan = new Button();
        private Button btnUnCharge = new Button();
        private Button btnCancel = new Button();

        public frmYBChargeDetail()
        {
            this.Text = "医保结算费用信息";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Size = new Size(520, 560);
            dgvPayInfo.Dock = DockStyle.Fill;
            dgvPayInfo.ReadOnly = true;
            dgvPayInfo.AllowUserToAddRows = false;
            dgvPayInfo.RowHeadersVisible = false;
            dgvPayInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            FlowLayoutPanel flp = new FlowLayoutPanel();
            flp.Dock = DockStyle.Bottom;
            flp.AutoSize = true;
            txtQRCode.Width = 160;
            btnOK.Text = "确定";
            btnScan.Text = "扫码结算";
            btnUnCharge.Text = "撤销结算";
            btnUnCharge.Visible = false;
            btnCancel.Text = "取消";
            flp.Controls.AddRange(new System.Windows.Forms.Control[] { txtQRCode, btnScan, btnOK, btnUnCharge, btnCancel });
            this.Controls.Add(dgvPayInfo);
            this.Controls.Add(flp);
            btnOK.Click += (s, e) => m_mthClose(eumFormResultType.OK);
            btnUnCharge.Click += (s, e) => m_mthClose(eumFormResultType.YBUnCharege);
            btnCancel.Click += (s, e) => m_mthClose(eumFormResultType.Cancel);
            btnScan.Click += (s, e) =>
            {
                if (txtQRCode.Text.Trim() == string.Empty)
                {
                    UtilHelper.ShowWarn("请扫医保电子凭证");
                    return;
                }
                QRCode = txtQRCode.Text.Trim();
                m_mthClose(eumFormResultType.ScanYBECredntials);
            };
        }

        private void m_mthClose(eumFormResultType p_eumType)
        {
            m_eumResultType = p_eumType;
            this.Close();
        }

        /// <summary>
        /// 门诊预结算(2206)信息
        /// </summary>
        public void m_mthShowPayInfo(string p_strMdtrtID, ResponseApi2206_Vo p_objResponse)
        {
            this.Text = "门诊医保：结算费用信息 - 就诊ID：" + p_strMdtrtID;
            m_mthShowSetlinfo(p_objResponse == null ? null : p_objResponse.setlinfo);
        }

        /// <summary>
        /// 住院预结算(2303)信息
        /// </summary>
        public void m_mthShowPayInfo_ZY(string p_strMdtrtID, ResponseApi2303_Vo p_objResponse)
        {
            this.Text = "住院医保：结算费用信息 - 就诊ID：" + p_strMdtrtID;
            m_mthShowSetlinfo(p_objResponse == null ? null : p_objResponse.setlinfo);
        }

        /// <summary>
        /// 已结算记录(可撤销)
        /// </summary>
        public void m_mthShowUnCharegePayInfo_ZY(string p_strMdtrtID, DataRow p_drPayInfo)
        {
            this.Text = "住院医保：已结算费用信息 - 就诊ID：" + p_strMdtrtID;
            DataTable dtb = m_dtbNewInfoTable();
            foreach (DataColumn col in p_drPayInfo.Table.Columns)
                dtb.Rows.Add(col.ColumnName, p_drPayInfo[col].ToString());
            dgvPayInfo.DataSource = dtb;
            decimal decTotal = m_decGet(p_drPayInfo.Table.Columns.Contains("medfee_sumamt") ? p_drPayInfo["medfee_sumamt"] : null);
            m_decCashPay = m_decGet(p_drPayInfo.Table.Columns.Contains("psn_cash_pay") ? p_drPayInfo["psn_cash_pay"] : null);
            m_decAcctMny = decTotal - m_decCashPay;
            btnOK.Visible = false;
            btnScan.Visible = false;
            txtQRCode.Visible = false;
            btnUnCharge.Visible = true;
        }

        private void m_mthShowSetlinfo(ResponseApi2207_setlinfo_Vo p_objSetlinfo)
        {
            DataTable dtb = m_dtbNewInfoTable();
            if (p_objSetlinfo != null)
            {
                foreach (PropertyInfo prop in typeof(ResponseApi2207_setlinfo_Vo).GetProperties())
                    dtb.Rows.Add(prop.Name, Convert.ToString(prop.GetValue(p_objSetlinfo, null)));
                m_decCashPay = m_decGet(p_objSetlinfo.psn_cash_pay);
                m_decAcctMny = m_decGet(p_objSetlinfo.medfee_sumamt) - m_decCashPay;
            }
            dgvPayInfo.DataSource = dtb;
        }

        private static DataTable m_dtbNewInfoTable()
        {
            DataTable dtb = new DataTable();
            dtb.Columns.Add("项目");
            dtb.Columns.Add("内容");
            return dtb;
        }

        private static decimal m_decGet(object p_objValue)
        {
            return UtilHelper.m_decConvertObjToDecimal(p_objValue);
        }
    }
}
