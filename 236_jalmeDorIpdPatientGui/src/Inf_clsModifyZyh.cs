/*
 * Declares operations for changing admission numbers, refunds and invoice numbers, along with the
 * matching history and log reads. Members return bool, string or long, take the principal first
 * and the hjalriria ID last, and several hand data back in place through ref parameters.
 */
namespace jalmeDor.Ipd.Patient.Gui
{
    using jalmeDor;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.ValueObject;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsModifyZyh")]
    public interface Inf_clsModifyZyh
    {
        string m_strGetpresign(IPrincipal p_objPrincipal, int type, string p_strHjalririaID);
        bool m_blnCheckNewNO(IPrincipal p_objPrincipal, string newno, string p_strHjalririaID);
        long m_lngGetHistoryinfoByPID(IPrincipal p_objPrincipal, string pid, int type, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// newno is ref, so the caller must set it before the call and then reads the number the
        /// implementation leaves there. The four int and two bool arguments are positional, so
        /// their order must match exactly.
        /// </summary>
        bool m_blnModifyNewNO(IPrincipal p_objPrincipal, string patientid, string regid, string currno, ref string newno, int zycs, bool miflag, bool sameflag, int type, int flag, string operid, string p_strHjalririaID);
        long m_lngRefundmentMed(IPrincipal p_objPrincipal, List<clsBihRefCharge_VO> p_glsRefCharge, string m_strEmpID, string strEmpName, bool blnStopOrderFlag, string p_strHjalririaID);
        /// <summary>
        /// This member and m_lngGetModificationLog share one signature. The DataTable is ref, so
        /// the caller passes a table variable in and sees any table the implementation assigns to
        /// it.
        /// </summary>
        long m_lngGetOutpatientinv(IPrincipal p_objPrincipal, string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID, string p_strHjalririaID);
        bool m_blCountSameInvo(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, int intType, string p_strHjalririaID);
        long m_lngUpdateNewInvNO(IPrincipal p_objPrincipal, clsModifyInvoiceDetail_VO[] p_MIDetail, int p_intType, string p_strUID, out List<string> p_lstResult, string p_strHjalririaID);
        long m_lngGetModificationLog(IPrincipal p_objPrincipal, string p_strBeginNO, string p_strEndNO, ref DataTable p_dtbInoice, int intType, string UID, string p_strHjalririaID);
        long m_lngModifyInpatCount(IPrincipal p_objPrincipal, string p_strRegisterId, int p_intNewInpatCount, int p_intOldInpatCount, string p_strOpEmpId, string p_strHjalririaID);
    }
}
