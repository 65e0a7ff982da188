namespace Emr.EditorTool.Svc
{
    using System;
    using Emr.EditorToolValueObject;
    using jalmeDor.Base.ObjectGenerator;

    // 病历编辑工具的中间层接口（Emr.EditorTool.Svc）：没有部件持有它们，这里只写审核室 (105) 所调用的成员。
    // 编辑工具的其他部件 (114 116 125 130 132 160) 调用同名接口的更多成员：有了 Emr.EditorTool 部件后应移到那里。

    /// <summary>运行模式编辑器：病历内容读取</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc")]
    public interface Inf_clsRunModeEditorSvc
    {
        long m_lngGetCaseInfo(string p_strHjalririaID, string p_strCaseTemplateId, string p_strRegisterId, DateTime p_dtmCreatDate, out clsCaseInfoVO p_objCaseInfoData);
    }

    /// <summary>运行模式编辑器：病历内容保存</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc_Motify")]
    public interface Inf_clsRunModeEditorSvc_Motify
    {
        long m_lngUpdateCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo);
        long m_lngUpdateCommitCaseInfo(string p_strHjalririaID, clsCaseInfoVO p_objCaseInfo, bool p_blnAppend, string p_strEmpId, string p_strDeptId);
    }

    /// <summary>病历结构（段落、文本块）</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseStructSvc")]
    public interface Inf_clsCaseStructSvc
    {
        long m_lngGetParStruct(string p_strHjalririaID, out clsCaseParStructVO[] p_objParStructArr);
        long m_lngGetBlockStruct(string p_strHjalririaID, out clsBlockStructVO[] p_objBlockStructArr);
    }
}
