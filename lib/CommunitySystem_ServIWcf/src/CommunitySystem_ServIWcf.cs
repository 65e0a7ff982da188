// 社区公共服务契约 (服务端: 086 CommunitySystemService.dll, namespace jalmeDor.CommunitySystemService)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunitySystem_ServIWcf
{
    /// <summary>
    /// clsPublicRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystemService.dll 中的 jalmeDor.CommunitySystemService.clsPublicRecordServ
    /// </summary>
    [ComImport("CommunitySystemService.dll", "jalmeDor.CommunitySystemService.clsPublicRecordServ")]
    public interface Inf_clsPublicRecordServ
    {
        bool m_blnGetEmploeeRoles(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, string p_strRoleName, string p_strrHjalririaId);
        long m_lngCommunityInfo(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult);
        long m_lngGetAllEmp(out DataTable p_dtbValue);
        long m_lngGetAllEmp(string p_strHjalririaId, out DataTable p_dtbValue);
        long m_lngGetCSDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, out DataTable p_dtResult);
        long m_lngGetCSDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngGetChronicInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intKind, out DataTable p_dtResult);
        long m_lngGetCreateUnitList(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetDefaultDeptId(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpId, out string p_strDefaultDeptID);
        long m_lngGetDept(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult);
        long m_lngGetDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int[] p_intKindArr, out DataTable p_dtResult);
        long m_lngGetDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, int[] p_intKindArr, string p_strHjalririaId, out DataTable p_dtResult);
        long m_lngGetEmploeeRoles(System.Security.Principal.IPrincipal p_objPrincipal, string p_strEmpID, out string[] p_strResultArr);
        long m_lngSaveInhabitantChangeInfo(string p_strInhabitantCode, string p_strOldFamilyCode, string p_strNewFamilyCode, string p_strOldHouseHoldRelation, string p_strNewHouseHoldRelation, string p_strOldCommunityCode, string p_strNewCommunityCode, string p_strChangeType, string p_strChangeReason, DateTime p_dtmChangeTime);
        long m_lngGetFrequency(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult);
        long m_lngGetICDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDiseaseName, out DataTable p_dtResult);
        long m_lngGetICDCode(out DataTable p_dtResult);
        long m_lngGetICDandName(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult);
        long m_lngGetInhabitantRecordArr(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr);
        long m_lngGetInhabitantRecordArr(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, int p_intIsContainParents, out clsInhabitantRecord_VO[] p_objRecordArr);
        long m_lngGetMainProblem(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult);
        long m_lngGetMedicineIdAndName(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult, string p_strrHjalririaId);
        long m_lngGetMedicineInfo(System.Security.Principal.IPrincipal p_objPrincipal, int p_intIsChineseMedicine, int p_intIschlorpromazine, string p_strChecked, out System.Data.DataTable p_dtResult);
        long m_lngGetMedicineInfo_H(System.Security.Principal.IPrincipal p_objPrincipal, int p_intIsChineseMedicine, int p_intIschlorpromazine, string p_strChecked, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
        long m_lngGetNoResidents(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strNoResidents);
        long m_lngGetSysparmValue(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSyscode_chr, string p_strParmcode_chr, out string p_strParmvalue_vchr);
        long m_lngGetSystemFunctionSettingOutStatus(System.Security.Principal.IPrincipal p_objPrincipal, out long p_intSetStatus, string p_chrSetID, string p_chrModuleID);
        long m_lngGetSystemFunctionSettingOutStatus(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strSetIDArr, out DataTable p_objResult);
        long m_lngGetUsage(System.Security.Principal.IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult,string p_strHjalririaId);
        DateTime m_mthGetCurrentDateTime();
    }
    /// <summary>
    /// clsReceiveExamineRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystemService.dll 中的 jalmeDor.CommunitySystemService.clsReceiveExamineRecordServ
    /// </summary>
    [ComImport("CommunitySystemService.dll", "jalmeDor.CommunitySystemService.clsReceiveExamineRecordServ")]
    public interface Inf_clsReceiveExamineRecordServ
    {
        long m_lngDelReceiveExamineRecord(IPrincipal p_objPrincipal, int p_intSeqID,string p_strDelDoctorID);
        long m_lngGetReceiveExamineRecordHistory(IPrincipal p_objPrincipal,string p_strSeqID,out System.Data.DataTable dtRecord);
        long m_lngGetReceiveExamineRecordHistory(IPrincipal p_objPrincipal,string p_strSeqID,DateTime m_dtModifyDate,out System.Data.DataTable dtRecord);
        long m_lngGetReceiveExamineRecords(IPrincipal p_objPrincipal,string p_strInhabitantID,out clsReceiveExamineRecord[] p_objRecordArr);
        long m_lngInsertReceiveExamineRecord(IPrincipal p_objPrincipal,clsReceiveExamineRecord p_objRecord,string p_strHjalririaID,out int p_intSeqID);
        long m_lngUpdateReceiveExamineRecord(IPrincipal p_objPrincipal,clsReceiveExamineRecord p_objRecord);
    }
    /// <summary>
    /// clsTransferDiagnosisServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystemService.dll 中的 jalmeDor.CommunitySystemService.clsTransferDiagnosisServ
    /// </summary>
    [ComImport("CommunitySystemService.dll", "jalmeDor.CommunitySystemService.clsTransferDiagnosisServ")]
    public interface Inf_clsTransferDiagnosisServ
    {
        long m_lngDelTransferDiagnosisInRecord(IPrincipal p_objPrincipal, int p_intSeqID, string p_strDelDoctorID);
        long m_lngDelTransferDiagnosisOutRecord(IPrincipal p_objPrincipal, int p_intSeqID, string p_strDelDoctorID);
        long m_lngGetTransferDiagnosisInRecords(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsTransferDiagnosisIn_VO[] p_objRecordArr);
        long m_lngGetTransferDiagnosisOutRecords(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsTransferDiagnosisOut_VO[] p_objRecordArr);
        long m_lngInsertTransferDiagnosisInRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisIn_VO p_objRecord, out int p_intSeqID);
        long m_lngInsertTransferDiagnosisOutRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisOut_VO p_objRecord, out int p_intSeqID);
        long m_lngUpdateTransferDiagnosisInRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisIn_VO p_objRecord);
        long m_lngUpdateTransferDiagnosisOutRecord(IPrincipal p_objPrincipal, clsTransferDiagnosisOut_VO p_objRecord);
    }
}
