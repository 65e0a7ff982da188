/*
 * Declares the employee day-reckoning actions, such as reckoning, verifying and updating remarks,
 * together with the per-employee reckoning reports. All inputs are plain strings except the bool
 * IsRec, the int RecType, an enmHjalriria value and one value object.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Ipd.ValueObject;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReckoningEmpSvc")]
    public interface Inf_clsReckoningEmpSvc
    {
        long m_lngUpdateDayRecRemark(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID);
        long m_lngReckingCcbunionpay(IPrincipal p_objPrincipal, clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID);
        long m_lngDayReckoningUnion(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, int RecType, string m_strchargetime, enmHjalriria p_emnHjalriria, string p_strHjalririaID);
        /// <summary>
        /// m_lngDayReckoning and m_lngDayReckoningPre have the same signature. Their _gy variants
        /// take strRecNo in place of m_strchargetime.
        /// </summary>
        long m_lngDayReckoning(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string m_strchargetime, string p_strHjalririaID);
        long m_lngDayReckoning_gy(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string strRecNo, string p_strHjalririaID);
        long m_lngDayReckoningPre(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string m_strchargetime, string p_strHjalririaID);
        long m_lngDayReckoningPre_gy(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string strRecNo, string p_strHjalririaID);
        /// <summary>
        /// m_lngRptReckoningEmp and m_lngRptReckoningEmpCP share this exact signature, so a call to
        /// the wrong one still compiles.
        /// </summary>
        long m_lngRptReckoningEmp(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID);
        long m_lngRptReckoningEmpCP(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo, string p_strHjalririaID);
        long m_lngVerify(IPrincipal p_objPrincipal, string strRecDat, string strEmpID, string strType, string strRemark, string p_strHjalririaID);
        /// <summary>
        /// This overload drops the m_strchargetime argument of the one above. Because every
        /// parameter after the principal is a string, the argument count alone selects the
        /// overload.
        /// </summary>
        long m_lngDayReckoning(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, string p_strHjalririaID);
        /// <summary>
        /// Takes the same parameters as m_lngDayReckoningUnion except the enmHjalriria argument.
        /// </summary>
        long m_lngDayReckoningUnion_obdatix(IPrincipal p_objPrincipal, string EmpID, string RecDate, string RemarkInfo, int RecType, string m_strchargetime, string p_strHjalririaID);
    }
}
