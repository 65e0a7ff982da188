namespace Emr.EditorTool.Svc
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using Emr.EditorToolValueObject;
    using Emr.EditorValueObject;
    using jalmeDor.Base.ObjectGenerator;

    // 病历编辑工具的中间层接口（Emr.EditorTool.Svc）：没有部件持有它们，这里只写编辑器模块 (114) 所调用的成员。

    /// <summary>运行模式编辑器：病历内容、文本块关系、配置字段读取</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc")]
    internal interface Inf_clsRunModeEditorSvc
    {
        long m_lngGetNumberJudgementByBlockID(string p_strHjalririaID, string p_strBlockID, out clsJudgementConditionVO[] p_ArrJudgement);
        long m_lngGetAllDeptInfoByAttributeid(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strAttributeid, out DataTable p_dtbResult);
        long m_lngGetBlockContratGroup(string p_strHjalririaID, out clsTextBlockRelVO[] p_objTextBlockRelArr);
        long m_lngGetBlockContratGroupFix(string p_strHjalririaID, out clsTextBlockRelVO[] p_objTextBlockRelArr, List<string> p_lstBlockIDs);
        long m_lngGetBlockPrapContratGroup(string p_strHjalririaID, out clsBlockPrapRelVO[] p_objBlockPrapRelArr);
        long m_lngGetBlockPrapContratGroupFix(string p_strHjalririaID, out clsBlockPrapRelVO[] p_objBlockPrapRelArr, List<string> p_lstParIDs, List<string> p_lstBlockIDs);
        Dictionary<string, clsBlockConditions_VO[]> m_objGetConditionsByCaseId(string p_strHjalririaID, string p_strCaseTemplateId);
        long m_lngGetConfigFieldByAllSql(string p_strRegsterId, string p_strHjalririaID, List<string> p_lstSql, out DataTable p_dtbResult);
        long m_lngGetAllConfigFieldInfo(string p_strHjalririaID, int p_intUsage, out DataTable p_dtbResult);
        long m_lngGetCaseElementsByBlockId(string p_strHjalririaID, string p_strBlockId, out Emr.EditorValueObject.clsCaseElementItemVO[] p_objElementsArr);
    }

    /// <summary>文本块列表</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlockListSvc")]
    internal interface Inf_clsTextBlockListSvc
    {
        long m_lngGetTextBlockList(string p_strHjalririaID, out clsTextBlockVO[] p_ArrTextBlock);
        long m_lngGetSimbleTextBlockList(string p_strHjalririaID, out clsTextBlockVO[] p_ArrTextBlock);
    }

    /// <summary>段落列表</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsParagraphListSvc")]
    internal interface Inf_clsParagraphListSvc
    {
        long m_lngGetParagraphList(string p_strHjalririaID, out clsParagraphVo[] p_ArrParagraph);
    }

    /// <summary>设计模式编辑器：读取</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDesignModeEditorSvc")]
    internal interface Inf_clsDesignModeEditorSvc
    {
        long m_lngGetNormalParagraphId(string p_strHjalririaID, out string p_strNormalParaId);
    }

    /// <summary>设计模式编辑器：修改</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDesignModeEditorSvc_Modify")]
    internal interface Inf_clsDesignModeEditorSvc_Modify
    {
        long m_lngAddNormalParagraph(string p_strHjalririaID, out string p_strNormalParaId);
    }

    /// <summary>病历权限（段落、文本块权限）</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCasePermissionSvc")]
    internal interface Inf_clsCasePermissionSvc
    {
        long m_lngGetParagNBlockPermissionByCaseId(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strCaseId, string p_strEmpId,
            out clsCasePermissionVO p_objCasePermission, out List<clsCasePermissionVO> p_objParagPerArr, out List<clsCasePermissionVO> p_objBlockPerArr);
    }
}
