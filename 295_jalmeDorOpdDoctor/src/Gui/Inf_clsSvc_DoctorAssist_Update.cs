/*
 * Doctor-assist write calls. The three blood department calls share the hjalriria id, an int type
 * and an operator id. Departments are added as a list in one call but removed or set as default
 * one at a time.
 */
namespace jalmeDor.Opd.Doctor.Gui
{
    using System;
    using System.Data;
    using System.Security.Principal;
    using System.Collections.Generic;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Opd.ValueObject;
    
    [ComImport("Opd.Doctor.Svc.dll", "jalmeDor.Opd.Doctor.Svc.clsSvc_DoctorAssist_Update")]
    public interface Inf_clsSvc_DoctorAssist_Update
    {
        Int64 m_lngAddBloodDept(string p_strHjalririaId, int p_intType, string p_strOperID, List<string> p_objDeptIDArr);
        
        Int64 m_lngDelBloodDept(string p_strHjalririaId, int p_intType, string p_strOperID, string p_strDeptID);
        
        Int64 m_lngSetBloodDeptDefault(string p_strHjalririaId, int p_intType, string p_strOperID, string p_strDeptID);
        
        Int64 m_lngAddNewConcertre(IPrincipal p_objPrincipal, out string p_strRecordID, DataTable dtSoure , DataTable btDe, DataTable btDetp, string isDetp, int intFLAG, string p_strHjalririaID);

        /// <summary>
        /// The whole id list is passed in one call, so the ids to cancel must all be gathered
        /// first.
        /// </summary>
        Int64 m_lngCancelReturnApply(string p_strHjalririaId, List<string> lstRefundlid);
    }
}
