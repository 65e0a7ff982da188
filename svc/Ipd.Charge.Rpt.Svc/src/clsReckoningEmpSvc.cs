using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// 住院收费员日结(225 Inf_clsReckoningEmpSvc; 系统自动日结 1201 的住院日结): 日结结算记录与预交金, 交给 226 clsCharge 的日结
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsReckoningEmpSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 日结: RecType 0 结算与预交金, 1 只结算, 2 只预交金. RecDate 为 yyyy-mm-dd hh24:mi:ss
        /// </summary>
        [AutoComplete]
        public long m_lngDayReckoningUnion(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, int RecType, string m_strchargetime, enmHjalriria p_emnHjalriria, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngDayReckoningUnion(p_objPrincipal, EmpID, RecDate, RemarkInfo, RecType, p_strHjalririaID);
        }

        /// <summary>
        /// 派生版本 enmCQSZEMR 的日结(225 clsDcl_frmRptReckoningEmpUnion.m_lngDayReckoningUnion): 同一日结
        /// </summary>
        [AutoComplete]
        public long m_lngDayReckoningUnion_obdatix(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, int RecType, string m_strchargetime, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngDayReckoningUnion(p_objPrincipal, EmpID, RecDate, RemarkInfo, RecType, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDayReckoning(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string m_strchargetime, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngDayReckoning(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDayReckoning(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngDayReckoning(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngDayReckoningPre(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string m_strchargetime, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngDayReckoningPre(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngUpdateDayRecRemark(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngUpdateDayRecRemark(p_objPrincipal, EmpID, RecDate, RemarkInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 收费员结账报表: IsRec 为真时取 RecTime 那次日结的结算、发票、支付方式与预交金, 否则取未日结的; 交给 226 clsCharge
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningEmp(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtCharge,
            out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID)
        {
            return new jalmeDor.Ipd.Charge.Svc.clsCharge().m_lngRptReckoningEmp(p_objPrincipal, EmpID, IsRec, RecTime, out dtCharge, out dtInvoice, out dtPayment,
                out dtPrepayChargeNo, out RemarkInfo, p_strHjalririaID);
        }

        /// <summary>
        /// 结账报表(另一格式): 数据同 m_lngRptReckoningEmp
        /// </summary>
        [AutoComplete]
        public long m_lngRptReckoningEmpCP(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtCharge,
            out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID)
        {
            return m_lngRptReckoningEmp(p_objPrincipal, EmpID, IsRec, m_strchargetime, RecTime, out dtCharge, out dtInvoice, out dtPayment, out dtPrepayChargeNo,
                out RemarkInfo, p_strHjalririaID);
        }
    }
}
