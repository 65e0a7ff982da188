namespace Emr.CheckRoom.Svc
{
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using Emr.CheckRoom.VO;
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// 病历审核：医师组查询 (中间层类 Emr.CheckRoom.Svc.clsGroupSvc)
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsGroupSvc")]
    public interface Inf_clsGroupSvc
    {
        long m_lngGetGroups(string p_strHjalririaID, out clsGroup_VO[] p_objGroupArr);
    }

    /// <summary>
    /// 病历审核：医师组维护
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsGroupSvc_Modify")]
    public interface Inf_clsGroupSvc_Modify
    {
        long m_lngAddGroup(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strName, string p_strRemark, int p_intLevel);
        long m_lngModifyGroup(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGroup_VO p_objGroup);
        long m_lngRemoveGroup(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strGroupIdsArr);
    }

    /// <summary>
    /// 病历审核：组员（医师组与员工的关系）查询，科室与员工
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsGroupRelationSvc")]
    public interface Inf_clsGroupRelationSvc
    {
        long m_lngGetGroupRelation(string p_strHjalririaID, out clsGroupRelation_VO[] p_objGroupRelArr, string p_strGroupId, string p_strEmpId);
        long m_lngGetDeptByEmp(string p_strHjalririaID, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbValue);
        long m_lngGetEmpByDept(string p_strHjalririaID, string p_strDeptID, out DataTable p_dtbEmp);
    }

    /// <summary>
    /// 病历审核：组员维护
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsGroupRelationSvc_Modify")]
    public interface Inf_clsGroupRelationSvc_Modify
    {
        long m_lngAddGroupRel(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strGroupId, string p_strEmpId);
        long m_lngModifyGroupRel(string p_strHjalririaID, IPrincipal p_objPrincipal, clsGroupRelation_VO p_objGroupRel);
        long m_lngRemoveGroupRel(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strGroupRelIdsArr);
    }

    /// <summary>
    /// 病历审核：审核流程查询
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsEmrReviewFlowService")]
    public interface Inf_clsEmrReviewFlowService
    {
        long m_lngGetReviewFlowList(string p_strHjalririaID, out clsEmrReviewFlow_VO[] p_objReviewFlowArr);
        long m_lngIsConReviewFlowList(string p_strHjalririaID, string p_strDeptID, out bool p_blnResult);
    }

    /// <summary>
    /// 病历审核：审核流程维护
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsEmrReviewFlowService_Modify")]
    public interface Inf_clsEmrReviewFlowService_Modify
    {
        long m_lngAddReviewFlow(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewFlow_VO p_objReviewFlow);
        long m_lngModifyReviewFlow(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewFlow_VO p_objReviewFlow);
        long m_lngRemoveReviewFlow(string p_strHjalririaID, IPrincipal p_objPrincipal, List<string> p_strReviewFlowIdsArr);
    }

    /// <summary>
    /// 病历审核：审核记录
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsEmrReviewVerifySvc_Modify")]
    public interface Inf_clsEmrReviewVerifySvc_Modify
    {
        long m_lngAddReviewVerify(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, out bool p_blnLast);
        long m_lngAddReviewVerifyNO(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, string p_strRemarks);
        long m_lngModifyReviewVerify(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, out bool p_blnLast);
        long m_lngRemoveReviewVerify(string p_strHjalririaID, IPrincipal p_objPrincipal, List<clsEmrReviewVerify_VO> p_objReviewVerifyArr);
    }

    /// <summary>
    /// 病历审核：分组内待审、已审病历
    /// </summary>
    [ComImport("Emr.CheckRoom.Svc.dll", "Emr.CheckRoom.Svc.clsReviewCaseListService")]
    public interface Inf_clsReviewCaseListService
    {
        long m_lngGetReviewCaseList(string p_strHjalririaID, List<string> p_lstGroupID, out clsReviewCase_VO[] p_objReviewCaseArr);
        long m_lngGetReviewCaseListNO(string p_strHjalririaID, string p_strEmpName, out clsReviewCase_VO[] p_objReviewCaseArr);
        long m_lngGetReviewCaseListOK(string p_strHjalririaID, string p_strEmpID, out clsReviewCase_VO[] p_objReviewCaseArr);
        long m_lngUpdateReviewStatus(string p_strHjalririaID, IPrincipal p_objPrincipal, clsEmrReviewVerify_VO p_objReviewVerify, int p_intStatus);
    }
}
