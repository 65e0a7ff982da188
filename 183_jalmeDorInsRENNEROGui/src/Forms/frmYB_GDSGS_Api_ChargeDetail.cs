using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Ins.RENNERO.Gui
{
    /// <summary>
    /// 医保结算信息确认: 列出医保中心返回的支付信息各项(字段名/值), 总费用 akc264, 个人现金支付 bka831,
    /// 结算ID aaz217. 确定后 m_eumResultType 为 OK.
    /// </summary>
    public class frmYB_GDSGS_Api_ChargeDetail : Form
    {
        public enum eumFormResultType
        {
            OK,
            Cancel,
            YBUnCharege
        }

        public eumFormResultType m_eumResultType = eumFormResultType.Cancel;
        public decimal m_decTotalMny = 0;
        public decimal m_decCashPay = 0;
        public string p_jshid = string.Empty;
        public bool showCancel = false;

        protected DataGridView dgvPayInfo;
        protected Label lblSum;
        protected Button btnOK;
        protected Button btnUnCharge;

        public frmYB_GDSGS_Api_ChargeDetail()
        {
            dgvPayInfo = new DataGridView();
            clsFormLayout.Grid(dgvPayInfo);
            lblSum = clsFormLayout.Label("");
            FlowLayoutPanel pnl = clsFormLayout.Panel(DockStyle.Bottom, 36);
            btnOK = clsFormLayout.Button("确定", new EventHandler(btnOK_Click));
            btnUnCharge = clsFormLayout.Button("取消医保结算", new EventHandler(btnUnCharge_Click));
            btnUnCharge.Visible = false;
            pnl.Controls.Add(lblSum);
            pnl.Controls.Add(btnOK);
            pnl.Controls.Add(btnUnCharge);
            pnl.Controls.Add(clsFormLayout.Button("返回", new EventHandler(btnCancel_Click)));
            this.Controls.Add(dgvPayInfo);
            this.Controls.Add(pnl);
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.MinimizeBox = false;
            this.Text = "医保结算信息";
            this.Load += new EventHandler(frm_Load);
        }

        private void frm_Load(object sender, EventArgs e)
        {
            btnUnCharge.Visible = showCancel;
        }

        /// <summary>
        /// 门诊支付信息
        /// </summary>
        public void m_mthShowPayInfo_MZ(DataRow p_drPayInfo)
        {
            m_mthShowRow(p_drPayInfo);
        }

        protected void m_mthShowRow(DataRow p_drPayInfo)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("项目");
            dt.Columns.Add("值");
            if (p_drPayInfo != null)
            {
                foreach (DataColumn dc in p_drPayInfo.Table.Columns)
                {
                    dt.Rows.Add(dc.ColumnName, p_drPayInfo[dc].ToString());
                }
                m_decTotalMny = m_decValue(p_drPayInfo, "akc264");
                m_decCashPay = m_decValue(p_drPayInfo, "bka831");
                p_jshid = p_drPayInfo.Table.Columns.Contains("aaz217") ? p_drPayInfo["aaz217"].ToString() : string.Empty;
            }
            dgvPayInfo.DataSource = dt;
            lblSum.Text = "总费用: " + m_decTotalMny.ToString("0.00") + "  现金支付: " + m_decCashPay.ToString("0.00");
        }

        private static decimal m_decValue(DataRow p_dr, string p_strColumn)
        {
            if (!p_dr.Table.Columns.Contains(p_strColumn)) return 0;
            return clsPublic.m_decConvertObjToDecimal(p_dr[p_strColumn]);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.OK;
            this.Close();
        }

        private void btnUnCharge_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.YBUnCharege;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            m_eumResultType = eumFormResultType.Cancel;
            this.Close();
        }
    }

    /// <summary>
    /// 住院医保结算信息确认: 同门诊; showCancel 为真时可"取消医保结算"(m_eumResultType 为 YBUnCharege).
    /// </summary>
    public class frmYBChargeDetail : frmYB_GDSGS_Api_ChargeDetail
    {
        public string strInvoiceNO = string.Empty;

        /// <summary>
        /// 住院预结/已结信息
        /// </summary>
        public void m_mthShowUnCharegePayInfo_ZY(string p_strInvoiceNO, DataRow p_drPayInfo)
        {
            strInvoiceNO = p_strInvoiceNO;
            m_mthShowRow(p_drPayInfo);
        }
    }
}
