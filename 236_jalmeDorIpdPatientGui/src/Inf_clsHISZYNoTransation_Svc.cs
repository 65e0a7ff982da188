/*
 * Declares a small contract of five members: an invoice number lookup and check, the departments
 * or nurse units an employee can access, pay type information, and a patient-info query keyed by a
 * string with an int flag, each taking the principal first and the hjalriria ID last.
 */
namespace jalmeDor.Ipd.Patient.Gui
{
    using jalmeDor;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Data;
    using System.Security.Principal;
    using System.Windows.Forms;

    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsHISZYNoTransation_Svc")]
    public interface Inf_clsHISZYNoTransation_Svc
    {
        long m_lngGetOperInvoNO(IPrincipal p_objPrincipal, string OperID, int Type, out string InvoNo, string p_strHjalririaID);
        bool m_blnCheckInvoiceNo(IPrincipal p_objPrincipal, string CurrNo, string p_strHjalririaID);
        long m_lngGetDeptOrNurseUnit(IPrincipal p_objPrincipal, string p_strEmpID, out clsDeptCanAccessVO[] p_objAreaArr, int p_intFlags, int intScope, string p_strHjalririaID);
        long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, int p_intType, out DataTable dt, string p_strHjalririaID);
        long m_lngGetProchargesquotapatinfo(IPrincipal p_objPrincipal, string p_pbjPatientYLZH, int intFlag, out DataTable dtPatInfo, string p_strHjalririaID);
    }
}
