// 病人详细视图 (jalmeDor.Emr.EditorTool.PatientDetailView.dll) 调用的中间层接口: 只写 cls_MainDomain 所调用的成员。
// internal: 116 Emr.EditorTool、130 WpfControlLib、132 EmrControl、272 等部件也声明了同名接口 (各自只含所调用的成员), 本部件用自己的一份。
namespace Emr.EditorTool.Svc
{
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using Emr.EditorToolValueObject;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.ValueObject;

    /// <summary>病人详细视图: 病人资料、医嘱、病历、病案借阅与借阅权限</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.PatientDtailViewServ")]
    internal interface Inf_PatientDtailViewServ
    {
        long m_lngGetPatientData(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetPatientInfoByRegisterid(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbPatientInfo, string p_strHjalririaID);
        long m_lngGetPatientInHjalririaRegisterIDs(string p_strRegisterID, string p_strHjalririaID, out List<string> p_lstRegisterID, out List<string> p_lstDateTime, out List<string> p_lstPatientID, out List<string> p_lstLeaveDateTime);
        long m_lngGetCaseListByRegisterID(string p_strHjalririaID, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetPatientOrder(string p_strHjalririaID, string p_strRegisterID, out clsBIHOrder[] p_objOrderArr, int p_intOrderIndex);
        long m_lngSearchPatientData(string p_strHjalririaID, string p_strInPatientid, string p_strDecName, string p_strInDate1, string p_strInDate2, string p_strOutDate1, string p_strOutDate2, string p_strSex, string p_strDeptName1, string p_strDeptName2, string p_strPatientName, out DataTable p_dtbCase);
        long m_lngGeBihHistroyByRegisterID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbResult);
        long m_lngGetDeptList(string p_strHjalririaID, out DataTable p_dtbDept);
        long m_lngGetPerMitLst(string p_strHjalririaID, out DataTable p_dtbPerMit);
        long m_lngInsertPerMit(List<List<string>> p_lstValue);
        long m_lngDelPerMit(List<string> p_lstValue, string p_strHjalririaID);
        long m_lngInsertBorrow(List<List<string>> p_lstValue);
        long m_lngUpdateBorrow(string p_strValue, string p_strHjalririaID, int p_intStatus, out string p_strRows);
        long m_lngUpdateBorrowAndReason(string p_strValue, string p_strHjalririaID, int p_intStatus, string p_strRefuseReason, out string p_strRows);
        long m_lngGetBorrowtLst(string p_strHjalririaID, out DataTable p_dtbPerMit);
        long m_lngGetApplicantBorrowtLst(string p_strEmpID, string p_strHjalririaID, out DataTable p_dtbPerMit);
    }

    /// <summary>病历归档: 病人的病历列表</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseArchivingSvc")]
    internal interface Inf_clsCaseArchivingSvc
    {
        long m_lngGetMyCaseList(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, string p_strDeptID, string p_strCaseType, out DataTable p_dtbResult);
    }

    /// <summary>运行模式编辑器: 病历内容读取</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc")]
    internal interface Inf_clsRunModeEditorSvc
    {
        long m_lngGetCaseInfoByCaseSeqID(string p_strHjalririaID, string p_strCaseSeqID, string p_strRegisterID, out clsCaseInfoVO p_objCaseInfoVo);
    }

    /// <summary>运行模式编辑器: 事件日志</summary>
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsRunModeEditorSvc_Motify")]
    internal interface Inf_clsRunModeEditorSvc_Motify
    {
        long m_lngInsertEventLog(string p_strHjalririaID, clsEventInfoVO p_objEventInfo);
    }
}

namespace jalmeDor.Emr.IWcf
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Mid.CheckValueObject;
    using jalmeDor.Mid.LisValueObject;

    /// <summary>检查结果服务 (Mid.Check.Svc.dll): 检查报告内容</summary>
    [ComImport("Mid.Check.Svc.dll", "jalmeDor.Mid.Check.Svc.clsCheckResultSvc")]
    internal interface Inf_clsCheckResultSvc
    {
        long m_lngGetCheckContent(string p_strHjalririaID, string p_strRegisterID, string p_strCardID, string p_strHjalririaIDForQuery, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr);
        long m_lngGetCheckContent(string p_strHjalririaID, string p_strRegisterID, enmHjalriria p_enmHjalriria, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr);
    }

    /// <summary>检验结果服务 (Mid.Check.Svc.dll): 检验申请主表与明细</summary>
    [ComImport("Mid.Check.Svc.dll", "jalmeDor.Mid.Check.Svc.clsLisCheckResultSvc")]
    internal interface Inf_clsLisCheckResultSvc
    {
        long m_lngGetLabMainInfoByRegisterID(string p_strHjalririaID, string p_strRegisterID, out clsLisCheckResultMainVO[] p_objLisMainArr);
        long m_lngGetLabItemInfo(string p_strHjalririaID, string p_strApplyID, out clsLisCheckResultItemsVO[] p_objLisSubArr);
    }
}
