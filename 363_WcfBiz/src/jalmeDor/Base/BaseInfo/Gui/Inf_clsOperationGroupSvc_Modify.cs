/*
 * Declares the write side for shift groups, bound by ComImport to clsOperationGroupSvc_Modify in
 * Base.BaseInfo.Svc.dll. Add returns the new record ID through an out string. Modify takes no
 * hjalriria ID, so any scoping for it must travel inside the record. Every call passes the
 * principal and an employee ID.
 */
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Base.BaseInfo.Gui
{
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsOperationGroupSvc_Modify")] 
    public interface Inf_clsOperationGroupSvc_Modify
    {
        /// <summary>
        /// 增加班组
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        long m_lngAddNewOperationGroup(IPrincipal p_objPrincipal, string p_strHjalririaID, out string p_strRecordID, clsT_BSE_GROUPDESC p_objRecord, string p_strEmpId);
        /// <summary>
        /// 修改班组
        /// </summary>
        long m_lngModifyOperationGroup(IPrincipal p_objPrincipal, clsT_BSE_GROUPDESC p_objRecord, string p_strEmpId);
        /// <summary>
        /// 删除班组
        /// </summary>
        /// <param name="strID">班组编号</param>
        long m_lngDelOperationGroup(IPrincipal p_objPrincipal, string strID, string p_strEmpId, string p_strHjalririaID);
    }
}
