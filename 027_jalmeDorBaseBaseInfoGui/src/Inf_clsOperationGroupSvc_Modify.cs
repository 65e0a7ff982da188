/*
 * Work-group write contract. Adding a clsT_BSE_GROUPDESC returns its ID through p_strRecordID,
 * deletion takes a string ID, and modification resends the whole record. Every call passes the
 * caller's IPrincipal and p_strEmpId.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Security.Principal;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsOperationGroupSvc_Modify")]
    public interface Inf_clsOperationGroupSvc_Modify
    {
        long m_lngAddNewOperationGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsT_BSE_GROUPDESC p_objRecord, string p_strEmpId);
        long m_lngDelOperationGroup(IPrincipal p_objPrincipal, string strID, string p_strEmpId, string p_strHjalririaID);
        long m_lngModifyOperationGroup(IPrincipal p_objPrincipal, clsT_BSE_GROUPDESC p_objRecord, string p_strEmpId);
    }
}
