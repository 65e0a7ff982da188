using System;
using System.Data;
using jalmeDor.Opd.Charge.Gui;

namespace WcfBiz
{
    /// <summary>
    /// 网上缴费的处方金额。No file of the tree held it; written from the web site's payment pages, its only callers.
    /// </summary>
    public class clsDcl_Register
    {
        /// <summary>
        /// 待缴处方的应付合计（各明细金额按其自付比例）；明细条数与页面所列 (p_intCount) 不符时为空，页面改用所列明细合计
        /// </summary>
        public string GetTotalMoney(string p_strHjalririaID, string p_strRecipeID, int p_intCount)
        {
            DataTable dtbEntry, dtbOrder;
            bool blnDoctorCreate;
            jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_OPCharge_Query>().m_lngFindRecipeByRecNo(p_strHjalririaID, p_strRecipeID,
                out dtbEntry, out dtbOrder, out blnDoctorCreate);
            if (dtbEntry == null || dtbEntry.Rows.Count != p_intCount)
            {
                return "";
            }
            decimal decTotal = 0;
            foreach (DataRow dr in dtbEntry.Rows)
            {
                decimal decScale = dr["discount_dec"] == DBNull.Value ? 100 : Convert.ToDecimal(dr["discount_dec"]);
                decTotal += Math.Round(Convert.ToDecimal(dr["summoney"]) * decScale / 100, 2);
            }
            return decTotal.ToString("0.00");
        }
    }
}
