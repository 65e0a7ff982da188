/*
 * Declares reckoning reports in two forms: a per-employee prepay report keyed by EmpID and
 * RecTime, and _Total reports over a DateTime begin and end that take no employee ID.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReckoningEmpUnionSvc_Obdatix")]
    public interface Inf_clsReckoningEmpUnionSvc_Obdatix
    {
        long m_lngRptReckoningEmpPre_Obdatix(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtPrepay, out DataTable dtPrepayRepNo, out string RemarkInfo, string p_strHjalririaID);
        /// <summary>
        /// Returns the same two prepay tables as m_lngRptReckoningEmpPre_Obdatix, without the
        /// remark string and without any employee or IsRec input.
        /// </summary>
        long m_lngRptReckoningEmpTotalPre_Obdatix(IPrincipal p_objPrincipal, System.DateTime p_dtRecBegin, System.DateTime p_dtRecEnd, out DataTable dtPrepay, out DataTable dtPrepayRepNo, string p_strHjalririaID);
        /// <summary>
        /// The outputs match m_lngRptReckoningEmp_Obdatix in the same order, without the remark
        /// string.
        /// </summary>
        long m_lngRptReckoningEmpTotal_Obdatix(IPrincipal p_objPrincipal, System.DateTime p_dtRecBegin, System.DateTime p_dtRecEnd, out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out DataTable p_dtbYb, out DataTable p_dtbYbXnh, out DataTable p_dtbCwdYb, string p_strHjalririaID);
    }
}
