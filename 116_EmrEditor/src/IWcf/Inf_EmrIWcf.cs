// 病历编辑工具 (Emr.EditorTool.dll) 调用的中间层接口：只写本部件所调用的成员。
// internal：130 WpfControlLib、114 等部件也声明了同名接口（各自只含所调用的成员），本部件用自己的一份。
namespace jalmeDor.Emr.IWcf
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Emr.ValueObject;
    using global::Emr.EditorToolValueObject;
    using EVO = global::Emr.EditorValueObject;

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsParagraphListSvc")]
    internal interface Inf_clsParagraphListSvc
    {
        long m_lngGetParagraphList(string p_strHjalririaID, out EVO.clsParagraphVo[] p_ArrParagraph);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlockListSvc")]
    internal interface Inf_clsTextBlockListSvc
    {
        long m_lngGetDataStandardsByID(string p_strHjalririaID, string p_strBusinessCode, out EVO.clsDataStandVO[] p_ArrDataStandVO);
        long m_lngGetSimbleTextBlockList(string p_strHjalririaID, out EVO.clsTextBlockVO[] p_ArrTextBlock);
        long m_lngGetTextBlockList(string p_strHjalririaID, out EVO.clsTextBlockVO[] p_ArrTextBlock);
        long m_lngGetTextBlockListByTypeId(string p_strHjalririaID, int p_intTypeId, out EVO.clsTextBlockVO[] p_ArrTextBlock);
    }


    // 下面几个接口 115 (Emr.EditorSet.Gui) 也以 public 声明在本命名空间（只含 115 调用的成员）；本部件调用的成员不同，
    // 用自己的一份（源码中的声明优先，CS0436 警告）。
    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTimeLimitSvc")]
    internal interface Inf_clsTimeLimitSvc
    {
        long m_lngGetTimeLimitByID(string p_strHjalririaID, string p_strTimeLimitID, out EVO.clsTimeLimitVO p_objTimeLimit);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTimeLimitSvc_Modify")]
    internal interface Inf_clsTimeLimitSvc_Modify
    {
        long m_lngAddCrossDeptApply(string p_strHjalririaID, string p_strEmpID, clsCrossDeptApply p_objApplyInfo);
        long m_lngGetCrossDeptApplyCount(string p_strHjalririaID, clsCrossDeptApply p_objApply, out DataTable p_dt);
        long m_lngGetCrossDeptApplyList(List<string> p_lstStatus, int p_iDays, string p_strEmpID, string p_strHjalririaID, out DataTable p_dt);
        long m_lngGetCrossDeptType(string p_strHjalririaID, out DataTable p_StrCorssDeptType);
        long m_lngUpdateCrossDeptApply(string p_strHjalririaID, string p_strRID);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseRelationSvc")]
    internal interface Inf_clsCaseRelationSvc
    {
        long m_lngGetCaseRelationByCaseID(string p_strHjalririaID, string p_strCaseID, out EVO.clsCaseRelationVO[] p_ObjCaseRelationVOArr);
        long m_lngGetCaseRelationByCaseRID(string p_strHjalririaID, string p_strCaseID, string p_strRegisterID, out EVO.clsCaseRelationVO[] p_ObjCaseRelationVOArr);
        long m_lngGetCaseRequiredRelation(string p_strCaseId, string p_strHjalririaID, out EVO.clsCaseRequiredVO[] p_objVo);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsDiagnosisICD10SetSvc")]
    internal interface Inf_clsDiagnosisICD10SetSvc
    {
        long m_lngGetCheckKeyWordByCaseID(string p_strHjalririaID, out EVO.clsDPKWSetupInfoVO[] p_ArrKeyWordVO);
        long m_lngGetCheckNotNullByCaseID(string p_strCaseId, string p_strHjalririaID, out EVO.clsDiagRelationVO[] p_objVo);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsTextBlocksAndCaseQCSvc")]
    internal interface Inf_clsTextBlocksAndCaseQCSvc
    {
        long m_lngFindBlocksByCaseId(string p_strHjalririaID, string p_strCaseId, out DataTable p_dtResult);
    }

    [ComImport("Emr.EditorTool.Svc.dll", "Emr.EditorTool.Svc.clsCaseOrderRelSvc")]
    internal interface Inf_clsCaseOrderRelSvc
    {
        long m_lngGetCaseOrderRelByCaseID(string p_strHjalririaID, string p_strCaseID, out EVO.clsCaseOrderRelVO[] p_objCaseOrderRelArr);
    }

    [ComImport("Emr.PatientManage.Svc.dll", "jalmeDor.Emr.PatientManage.Svc.clsHjalririaManagerSvc")]
    internal interface Inf_clsHjalririaManagerSvc
    {
        long m_lngGetDeptByEmp(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strEmpID, bool p_blnJustInPatient, out DataTable p_dtbResult);
        long m_lngGetInBedInfoByDeptID(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, out DataTable p_dtbInBedInfo);
        long m_lngGetPatientInfoDetail(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objResult);
        long m_lngGetPatientInfoDetailBl(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strRegisterID, out clsEmrPatient_VO p_objPatient);
    }
}

namespace Sis.InPatientPortal.Control.Svc
{
    using jalmeDor.Ipd.ValueObject;

    /// <summary>HIS 病人医嘱（130 WpfControlLib 的同名接口是 internal）</summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Sis.InPatientPortal.Control.Svc.dll", "Sis.InPatientPortal.Control.Svc.HISPatientOrder_Svc")]
    internal interface Inf_HISPatientOrder_Svc
    {
        long m_lngGetPatientOrder(string p_strHjalririaID, string p_strRegisterID, ref clsBIHOrder[] p_objOrderArr, int p_intFlag);
    }
}

namespace WpfContronLibSvc
{
    using System.Data;

    [jalmeDor.Base.ObjectGenerator.ComImport("WpfContronLibSvc.dll", "WpfContronLibSvc.clsCaseOrderSimpleSvc")]
    internal interface Inf_clsCaseOrderSimpleSvc
    {
        long m_lngGetCaseOrderSimples(string p_strHjalririaID, string p_strRegisterID, ref DataTable p_dt);
    }
}

namespace Emr.EditorModule.Svc
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>电子病历编辑器模块（通用表单）：本部件只调用按登记号取全部病历。</summary>
    [ComImport("Emr.EditorModule.Svc.dll", "Emr.EditorModule.Svc.EditorModuleServ")]
    internal interface Inf_clsEditorModuleServ
    {
        long m_lngGetAllCaseByRegisterId(string p_strHjalririaID, string p_strRegisterId, ref DataTable p_dtResult);
    }
}
