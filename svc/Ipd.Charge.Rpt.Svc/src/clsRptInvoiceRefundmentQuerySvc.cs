using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 发票退款报表(225 clsCtl_RptInvoiceRefundment over clsDcl_RptInvoiceRefundment): 日期内的退票, 即 type_int 2 的结算与状态 2 的
    /// 发票(226 clsCharge 结账报表所数的退票), 收费员 OperCode(空为全部), 病人病区或科室在 DeptIDArr 中(空为全部):
    /// chargeno_chr, invoiceno_vchr, invodate, opername, inpatientid_chr, patname, deptname_vchr, totalsum_mny, acctsum_mny, discar_mny;
    /// 它们的支付: invoiceno_vchr, paytype_int, paymoney(支付减退回), invodate, lastname_vchr(收费员)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptInvoiceRefundmentQuerySvc : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngRptInvoiceRefundment(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string OperCode, ArrayList DeptIDArr, out DataTable dtInvoice,
            out DataTable dtPayment, string p_strHjalririaID)
        {
            dtPayment = null;
            List<object> lstValue = new List<object> { p_strHjalririaID, Convert.ToDateTime(BeginDate), Convert.ToDateTime(EndDate) };
            string strFilter = "";
            if (!string.IsNullOrEmpty(OperCode))
            {
                strFilter += " and a.operemp_chr = ?";
                lstValue.Add(OperCode);
            }
            if (DeptIDArr != null && DeptIDArr.Count > 0)
            {
                List<string> lstMark = new List<string>();
                foreach (object objID in DeptIDArr)
                {
                    lstMark.Add("?");
                    lstValue.Add(objID.ToString());
                }
                string strIn = " in (" + string.Join(", ", lstMark.ToArray()) + ")";
                strFilter += " and (r.areaid_chr" + strIn + " or r.deptid_chr" + strIn + ")";
                lstValue.AddRange(lstValue.GetRange(lstValue.Count - lstMark.Count, lstMark.Count));
            }
            string strRefund = @"
  from t_opr_bih_charge a
  join t_opr_bih_chargedefinv b on b.chargeno_chr = a.chargeno_chr and b.hjalririaid_chr = a.hjalririaid_chr
  join t_opr_bih_invoice2 c on c.invoiceno_vchr = b.invoiceno_vchr and c.hjalririaid_chr = b.hjalririaid_chr
  left join t_opr_bih_register r on r.registerid_chr = a.registerid_chr
  left join t_bse_employee e on e.empid_chr = a.operemp_chr
 where a.status_int = 1 and a.type_int = 2 and c.status_int = 2
   and a.hjalririaid_chr = ? and a.operdate_dat between ? and ?" + strFilter;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select a.chargeno_chr, c.invoiceno_vchr, a.operdate_dat as invodate, e.lastname_vchr as opername, r.inpatientid_chr,
       rd.lastname_vchr as patname, d.deptname_vchr, a.totalsum_mny, a.acctsum_mny, a.discar_mny" + strRefund.Replace(@"
 where", @"
  left join t_opr_bih_registerdetail rd on rd.registerid_chr = r.registerid_chr
  left join t_bse_deptdesc d on d.deptid_chr = r.deptid_chr
 where") + @"
 order by a.operdate_dat", out dtInvoice, lstValue.ToArray());
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select c.invoiceno_vchr, p.paytype_int, p.paysum_mny - nvl(p.refusum_mny, 0) as paymoney, a.operdate_dat as invodate,
       e.lastname_vchr" + strRefund.Replace(@"
 where", @"
  join t_opr_bih_payment p on p.chargeno_vchr = a.chargeno_chr
 where") + @"
 order by c.invoiceno_vchr, p.paytype_int", out dtPayment, lstValue.ToArray());
            }
            return lngRes;
        }
    }
}
