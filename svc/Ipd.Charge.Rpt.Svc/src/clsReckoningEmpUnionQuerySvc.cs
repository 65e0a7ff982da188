using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 收费员结账报表汇总(225 Inf_clsReckoningEmpUnionQuerySvc): 几次日结的结账报表合在一起
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsReckoningEmpUnionQuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// RecTime 中每次日结的结算、发票、支付方式与预交金(226 clsCharge 的结账报表)依次合并, 备注以换行相连
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningEmp_Collect(IPrincipal p_objPrincipal, string EmpID, List<string> RecTime, out DataTable dtCharge, out DataTable dtInvoice,
            out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID)
        {
            dtCharge = new DataTable();
            dtInvoice = new DataTable();
            dtPayment = new DataTable();
            dtPrepayChargeNo = new DataTable();
            RemarkInfo = "";
            long lngRes = 1;
            jalmeDor.Ipd.Charge.Svc.clsCharge objCharge = new jalmeDor.Ipd.Charge.Svc.clsCharge();
            foreach (string strRecTime in RecTime ?? new List<string>())
            {
                DataTable dtbCharge, dtbInvoice, dtbPayment, dtbPrepay;
                string strRemark;
                lngRes = objCharge.m_lngRptReckoningEmp(p_objPrincipal, EmpID, true, strRecTime, out dtbCharge, out dtbInvoice, out dtbPayment, out dtbPrepay, out strRemark, p_strHjalririaID);
                if (lngRes <= 0)
                {
                    break;
                }
                dtCharge.Merge(dtbCharge);
                dtInvoice.Merge(dtbInvoice);
                dtPayment.Merge(dtbPayment);
                dtPrepayChargeNo.Merge(dtbPrepay);
                RemarkInfo += (RemarkInfo == "" || strRemark == "" ? "" : "\r\n") + strRemark;
            }
            return lngRes;
        }
    }
}
