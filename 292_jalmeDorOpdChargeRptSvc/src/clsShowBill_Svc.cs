using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 收费员日结单 (历史) (291 clsCtl_ShowBill): the cashier's charges balanced (日结, t_opr_charge.recflag_int 1) between the dates — the amount
    /// per accounting category, and the head: invoices normal (status 1), refunded (2) and restored (3), the amounts per payment
    /// (t_opr_payment.paytype_int 0 现金, 1 银行卡, 2 支票, 3 IC卡) and the invoice numbers
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsShowBill_Svc : clsMiddleTierBase
    {
        private const string c_strCharges = @"select a.chargeno_chr from t_opr_charge a
                                               where a.hjalririaid_chr = ? and a.operemp_chr = ? and a.recflag_int = 1
                                                 and a.recdate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')";

        [AutoComplete]
        public long m_lngGetBalanceDataHistory(string p_strHjalririaId, string strEmpId, string strBalanceDate, string p_strDateTo, out DataTable dtbCalc, out DataTable dtbCheckOut)
        {
            dtbCheckOut = new DataTable();
            object[] objParam = { p_strHjalririaId, strEmpId, strBalanceDate, p_strDateTo };
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select nvl(max(t.typename_vchr), s.itemcatid_chr) as colcalctype, sum(s.tolfee_mny) as coltotalmny, s.itemcatid_chr as typeid_chr
                                                             from t_opr_outpatientrecipesumde s
                                                             left join t_bse_chargeitemextype t on t.typeid_chr = s.itemcatid_chr and t.flag_int = 1
                                                            where s.chargeno_chr in (" + c_strCharges + @")
                                                            group by s.itemcatid_chr order by s.itemcatid_chr", out dtbCalc, objParam);
            if (lngRes <= 0)
                return lngRes;
            DataTable dtbInv, dtbPay;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select distinct i.invoiceno_vchr, i.status_int, i.totalsum_mny from t_opr_outpatientrecipeinv i, t_opr_chargedefinv d
                                                       where i.invoiceno_vchr = d.invoiceno_vchr and d.chargeno_chr in (" + c_strCharges + ") order by i.invoiceno_vchr", out dtbInv, objParam);
            if (lngRes <= 0)
                return lngRes;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select p.paytype_int, sum(nvl(p.paysum_mny, 0) - nvl(p.refusum_mny, 0)) as mny from t_opr_payment p
                                                       where p.chargeno_vchr in (" + c_strCharges + ") group by p.paytype_int", out dtbPay, objParam);
            if (lngRes <= 0)
                return lngRes;

            decimal decTotal = 0, decReturn = 0, decResume = 0;
            List<string> lstNormal = new List<string>(), lstCancel = new List<string>(), lstResume = new List<string>();
            foreach (DataRow dr in dtbInv.Rows)
            {
                decimal decSum = dr["totalsum_mny"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["totalsum_mny"]);
                string strStatus = dr["status_int"].ToString().Trim();
                if (strStatus == "2")
                {
                    decReturn += Math.Abs(decSum);
                    lstCancel.Add(dr["invoiceno_vchr"].ToString().Trim());
                }
                else if (strStatus == "3")
                {
                    decResume += decSum;
                    lstResume.Add(dr["invoiceno_vchr"].ToString().Trim());
                }
                else
                {
                    decTotal += decSum;
                    lstNormal.Add(dr["invoiceno_vchr"].ToString().Trim());
                }
            }
            decimal[] decPay = new decimal[4];
            foreach (DataRow dr in dtbPay.Rows)
            {
                int intType = dr["paytype_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["paytype_int"]);
                decPay[intType >= 0 && intType <= 3 ? intType : 3] += Convert.ToDecimal(dr["mny"]);
            }
            foreach (string strColumn in new[] { "totalsum", "returnmny", "resumemny", "actualIncome", "cashtotalmny", "banktotalmny", "checktotalmny", "ictotalmny" })
                dtbCheckOut.Columns.Add(strColumn, typeof(decimal));
            foreach (string strColumn in new[] { "pieces", "normalbillno", "cancelbillno", "resumebillno" })
                dtbCheckOut.Columns.Add(strColumn, typeof(string));
            dtbCheckOut.Rows.Add(decTotal, decReturn, decResume, decTotal - decReturn + decResume, decPay[0], decPay[1], decPay[2], decPay[3],
                lstNormal.Count.ToString(), string.Join(",", lstNormal.ToArray()), string.Join(",", lstCancel.ToArray()), string.Join(",", lstResume.ToArray()));
            return lngRes;
        }
    }
}
