namespace Emr.EditorTool.Svc
{
    using System.Collections.Generic;
    using System.Data;
    using Emr.EditorToolValueObject;
    using jalmeDor.Base.ObjectGenerator;

    // 病历编辑工具的中间层接口（Emr.EditorTool.Svc）：没有部件持有它们，这里只写 WpfControlLib (130) 所调用的成员。
    // internal: 其他编辑器部件 (105 132 116 ...) 各自声明同名接口, 引用本部件的部件不会看到两份。

    /// <summary>运行模式编辑器：病人信息、跨科申请待审</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc")]
    internal interface Inf_clsRunModeEditorSvc
    {
        long m_lngGetPatientInfo(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbPatientInfo);
        long m_lngGetEMRModificationApp(string p_strHjalririaID, string p_strEmpID, string p_strDefaultIPDID, out DataTable p_dtbResult);
    }

    /// <summary>运行模式编辑器：申请审核与状态修改</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc_Motify")]
    internal interface Inf_clsRunModeEditorSvc_Motify
    {
        long m_lngIsPass(string p_strHjalririaID, string p_strRID, bool p_blnPassType, string p_strNoPassReason);
        long m_lngCheckoutApp(string p_strHjalririaID, string p_strEmpID, string p_strDeptID, out List<clsCaseApplyVO> p_lstCaseApplyVO);
        long m_lngCaseIsPass(string p_strHjalririaID, string p_strRID, bool p_blnPassType, string p_strEmpID);
        long m_lngCaseIsNoPass(string p_strHjalririaID, string p_strRID, string p_strReason, string p_strEmpID);
        long m_lngUpdateCaseStatus(string p_strHjalririaID, List<string> p_lstCaseSeqID, bool p_blnPassType, string p_strEmpID);
    }

    /// <summary>病历归档：历史病历、待办数量</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseArchivingSvc")]
    internal interface Inf_clsCaseArchivingSvc
    {
        long m_lngGetCaseListByRegisterID(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetToBeDoneListCountByEmpID(string p_strHjalririaID, string p_strEmpID, string p_strDeptID, string p_strDefaultIPDID, ref string[] p_strArrResult);
    }

    /// <summary>病人详细视图：借阅申请</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.PatientDtailViewServ")]
    internal interface Inf_PatientDtailViewServ
    {
        long m_lngGetBorrowtLst(string p_strHjalririaID, out DataTable p_dtbPerMit);
    }
}
