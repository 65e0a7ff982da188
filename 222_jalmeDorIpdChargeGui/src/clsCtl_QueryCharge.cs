using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Ipd.Charge.Assist;

namespace jalmeDor.Ipd.Charge.Gui
{
    /// <summary>
    /// 费用查询(frmQueryCharge)的控制器: 登记号的费用(221 clsDcl_Charge.m_lngGetChargeItemFee: 有效费用, 费别的医保项目比例; 状态 9 为
    /// 未结清, 即状态不为 0 且未入日结的, 其他为该状态的), 住院号找病人(m_lngGetPatientinfoByNO)作表头
    /// </summary>
    public class clsCtl_QueryCharge : clsController_Base
    {
        private frmQueryCharge m_objViewer;
        private readonly clsDcl_Charge m_objDomain = new clsDcl_Charge();
        internal static readonly string[] s_strStatusItems = { "未结清", "待确认", "未结", "已结" };
        private static readonly int[] s_intStatus = { 9, 0, 1, 2 };
        public DataTable m_dtbCharge;
        public decimal m_decTotal;

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmQueryCharge)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 费用状态名, 同收费窗的叫法: 0 待确认, 1 未结, 2 已结
        /// </summary>
        public static string s_strStatusName(string p_strPStatus)
        {
            return p_strPStatus == "0" ? "待确认" : (p_strPStatus == "1" ? "未结" : (p_strPStatus == "2" ? "已结" : p_strPStatus));
        }

        /// <summary>
        /// 登记号的费用(按费用日期)与合计(数量×单价); 没有登记号(空床)时不查, 返回提示
        /// </summary>
        public string m_strQuery(string p_strRegisterID, int p_intStatus)
        {
            m_dtbCharge = null;
            m_decTotal = 0;
            if (p_strRegisterID == "")
            {
                return "没有病人的登记号，不能查询费用！";
            }
            DataTable dtb;
            if (m_objDomain.m_lngGetChargeItemFee(p_strRegisterID, p_intStatus, out dtb) <= 0 || dtb == null)
            {
                return "查询费用失败！";
            }
            dtb.DefaultView.Sort = "chargeactive_dat asc";
            m_dtbCharge = dtb.DefaultView.ToTable();
            foreach (DataRow dr in m_dtbCharge.Rows)
            {
                m_decTotal += Math.Round(Convert.ToDecimal(dr["amount_dec"]) * Convert.ToDecimal(dr["unitprice_dec"]), 2);
            }
            return "";
        }

        internal void m_mthShowPatient()
        {
            DataTable dtb;
            if (m_objViewer.m_strInpatientNO != "" && m_objDomain.m_lngGetPatientinfoByNO(m_objViewer.m_strInpatientNO.Trim(), out dtb, 0, 0) > 0 && dtb != null && dtb.Rows.Count > 0)
            {
                DataRow dr = dtb.Rows[0];
                m_objViewer.m_lblPatient.Text = clsCtl_PrePay.s_strPatientLine(dr);
            }
            else
            {
                m_objViewer.m_lblPatient.Text = "住院号: " + m_objViewer.m_strInpatientNO;
            }
        }

        internal void m_mthQuery()
        {
            m_objViewer.m_lsvCharge.Items.Clear();
            m_objViewer.m_lblTotal.Text = "";
            string strMsg = m_strQuery(m_objViewer.m_strRegisterID, s_intStatus[m_objViewer.m_cboStatus.SelectedIndex]);
            if (strMsg != "")
            {
                MessageBox.Show(strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (DataRow dr in m_dtbCharge.Rows)
            {
                decimal decAmount = Convert.ToDecimal(dr["amount_dec"]), decPrice = Convert.ToDecimal(dr["unitprice_dec"]);
                m_objViewer.m_lsvCharge.Items.Add(new ListViewItem(new string[] {
                    dr["chargeactive_dat"] == DBNull.Value ? "" : Convert.ToDateTime(dr["chargeactive_dat"]).ToString("yyyy-MM-dd"), dr["chargeitemname_chr"].ToString(),
                    decAmount.ToString("0.##"), dr["unit_vchr"].ToString(), decPrice.ToString("0.00"), Math.Round(decAmount * decPrice, 2).ToString("0.00"),
                    s_strStatusName(dr["pstatus_int"].ToString()) }));
            }
            m_objViewer.m_lblTotal.Text = "共 " + m_dtbCharge.Rows.Count + " 项   合计: " + m_decTotal.ToString("0.00");
        }
    }
}
