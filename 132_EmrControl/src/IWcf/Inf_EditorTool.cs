namespace Emr.EditorTool.Svc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using Emr.CheckRoom.VO;
    using Emr.EditorToolValueObject;
    using jalmeDor.Base.ObjectGenerator;

    // 病历编辑工具的中间层接口 (Emr.EditorTool.Svc): 只写 EmrControl (132) 的领域类所调用的成员。
    // internal: 其他编辑器部件各自声明同名接口 (105 的 Inf_EditorTool.cs 等), 引用 EmrControl 的部件不会看到两份。

    /// <summary>病历目录/病历列表</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsEmrCaseSvc")]
    internal interface Inf_clsEmrCaseSvc
    {
        long m_lngGetALLCases(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, out List<clsEmrCaseVO> p_lstAllCases, out clsEmrCaseNodeVO[] p_arrModule, out clsEmrCaseNodeVO[] p_arrNodes);
    }

    /// <summary>设计模式编辑器: 病历模板</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDesignModeEditorSvc")]
    internal interface Inf_clsDesignModeEditorSvc
    {
        long m_lngGetCaseTemplateListAllClob(out clsCaseTemplateVO[] p_ArrCaseTemplates);
        long m_lngCaseTemplateClobToVarChar(string p_strCaseId, string p_strHjalririaID);
        long m_lngGetCaseListAllClob(out clsCaseInfoVO[] p_ArrCase);
        long m_lngCaseInfoClobToVarChar(string p_strHjalririaID, string p_strCaseId, string p_strRegisterId, DateTime p_dtmCreateDate);
        long m_lngGetCaseVerifyAllClob(out clsCaseTempVerify_VO[] p_ArrCase);
        long m_lngCaseVerifyClobToVarChar(string p_strHjalririaID, string p_strRecID);
        long m_lngGetPageTempAllClob(out clsPageTempl[] p_ArrCase);
        long m_lngPageTempClobToVarChar(string p_strHjalririaID, string p_strId);
        long m_lngGetReviewVerifyAllClob(out clsEmrReviewVerify_VO[] p_ArrCase);
        long m_lngReviewVerifyClobToVarChar(string p_strHjalririaID, string p_strCaseId, DateTime p_dtmCreateDate, string p_strEmpId);
        long m_lngGetCaseTemplateListAll(string p_strHjalririaID, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        long m_lngGetCaseTemplateListByParentNodeId(string p_strHjalririaID, string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        long m_lngGetCaseTemplateList(string p_strHjalririaID, out clsCaseTemplateVO[] p_ArrCaseTemplates);
        long m_objGetCaseTemplateById(string p_strHjalririaID, string p_strCaseTemplateId, out clsCaseTemplateVO p_objCaseTemplate);
        long m_lngFilterConfirmTemp(string p_strHjalririaID, clsCaseTemplateVO[] p_ArrCase, out clsCaseTemplateVO[] p_arrFilterCase);
    }

    /// <summary>病历权限</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCasePermissionSvc")]
    internal interface Inf_clsCasePermissionSvc
    {
        long m_lngGetCaseListByEmpIdALL(string p_strHjalririaID, string p_strEmpId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        long m_lngGetCaseListByPermission(string p_strHjalririaID, string p_strEmpId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        long m_lngGetCaseListByEmpIdAndParentNodeId(string p_strHjalririaID, string p_strEmpId, string p_strParentNodeId, out clsCaseTemplateVO[] p_ArrCaseTemplates, bool p_blnGetAll);
        bool m_blnCheckReadPermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strParentID);
        bool m_blnCheckWritePermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strParentID);
        bool m_blnCheckAddPermissionOfParent(string p_strHjalririaID, string p_strNodeId, string p_strEmpId);
        bool m_blnCheckDeletePermission(string p_strHjalririaID, string p_strNodeId, int p_intNodeType, string p_strEmpId, string p_strParentID);
        bool m_blnIsHaveDeletePermission(string p_strEmpId, string p_strNodeId, string p_strHjalririaID);
    }

    /// <summary>运行模式编辑器: 病历内容读取</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc")]
    internal interface Inf_clsRunModeEditorSvc
    {
        long m_objGetCaseInfoList(string p_strHjalririaID, string p_strRegisterId, out clsCaseInfoVO[] p_ArrCaseInfos);
        long m_lngGetCaseFinishStatus(string p_strHjalririaID, string p_strRegisterId, out DataTable p_dtbResult);
    }

    /// <summary>病历目录节点: 查询</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseNodeSvc")]
    internal interface Inf_clsCaseNodeSvc
    {
        long m_lngGetAllCaseNode(string p_strHjalririaID, out clsCaseNodeVO[] p_ArrCaseNodes);
        long m_lngGetCaseNodeAdd(string p_strHjalririaID, string p_strEmpId, out clsCaseNodeVO[] p_ArrCaseNodes);
        long m_lngGetCaseNodeByEmpID(string p_strHjalririaID, string p_strEmpId, out clsCaseNodeVO[] p_ArrCaseNodes);
        long m_lngCheckExistNodeNameInParentNodeId(string p_strHjalririaID, string p_strNodeName, string p_strParentNodeId, out bool p_blnIsExist);
    }

    /// <summary>病历目录节点: 维护</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseNodeSvc_Modify")]
    internal interface Inf_clsCaseNodeSvc_Modify
    {
        long m_lngAddCaseNode(string p_strHjalririaID, string p_strEmpId, string p_strEmpName, ref clsCaseNodeVO p_AddingCaseNode);
        long m_lngUpdateCaseNode(string p_strHjalririaID, clsCaseNodeVO p_UpdateingCaseNode);
        long m_lngDeleteCaseNode(string p_strHjalririaID, string p_strCaseNodeId);
        long m_lngDeleteCase(string p_strHjalririaID, string p_strCaseTemplateNodeId);
        long m_lngMoveCaseNode(string p_strHjalririaID, string p_strCaseNodeId, string p_strCaseNodeIds, int p_intItem, int p_intItems);
    }

    /// <summary>病历归档</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseArchivingSvc")]
    internal interface Inf_clsCaseArchivingSvc
    {
        long m_lngGetDeptByRegisterID(string p_strHjalririaID, string p_strRegisterID, out List<clsCaseDept> p_lstResult);
    }

    /// <summary>医疗质控: 缺漏病历、缺漏医嘱、时限状态</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsQuanlityControlSvc")]
    internal interface Inf_clsQuanlityControlSvc
    {
        long m_lngGetLackCase(string p_strHjalririaID, string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr);
        long m_lngGetLackOrder(string p_strHjalririaID, string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr);
        long m_lngGetTimeLimitState(string p_strHjalririaID, string[] p_strRegisterIdArr, string p_strCaseName, DateTime p_dtmStart, DateTime p_dtmEnd, out clsCaseQuanlityControlVO[] p_objResultArr);
    }
}
