using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.IWcf
{
    /// <summary>
    /// 住院病案首页中间层(cydavan 版，读操作；中间层类尚无部件持有). Members: those the Domains of 110 call.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_cydavan")]
    public interface Inf_clsInHjalririaMainRecordServ_cydavan
    {
        long m_lngGetFirstPrintDate(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strFirstPrintDate);
        long m_lngGetOpenDateInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strOpenDate);
        long m_lngGetMainInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain);
        long m_lngGetDeletedMainInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain);
        long m_lngGetContentInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
        long m_lngGetDeletedContentInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
        long m_lngGetOperationInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr);
        long m_lngGetDeletedOperationInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr);
        long m_lngGetBabyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr);
        long m_lngGetDeletedBabyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr);
        long m_lngGetChemotherapyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr);
        long m_lngGetDeletedChemotherapyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr);
        long m_lngGetDiagnosisInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr);
        long m_lngGetDeleteDiagnosisInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr);
        long m_lngGetAnaesthesiaModeLikeID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strInput, ref clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation);
        long m_lngGetCreateDateCount(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref int p_intRows);
        long m_lngGetLastModifyDateAndUser(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref string p_strLastModifyDate, ref string p_strLastModifyUserID);
        long m_lngGetDeactivedDateAndUser(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strDeactivedDate, ref string p_strDeactivedUserID);
        long m_lngGetDistrict(string p_strHjalririaID, string p_strParentID, ref DataTable p_dtResult);
        long m_lngGetDisIDByName(string p_strHjalririaID, string p_strDistrict, string p_strType, string p_strParentID, ref string p_strDisID);
        long m_lngGetInHjalririaMainTransDeptInstance(string p_strHjalririaID, string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance);
        long m_lngGetCHRCATE(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr);
        long m_lngGetAllCHRCATE(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr);
        long m_lngGetSelfPay(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Content p_objRecordContent);
    }

    /// <summary>
    /// 住院病案首页中间层(cydavan 版，写操作；中间层类尚无部件持有). Members: those the Domains of 110 call.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_cydavan_Modify")]
    public interface Inf_clsInHjalririaMainRecordServ_cydavan_Modify
    {
        long m_lngUpdateFirstPrintDate(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID);
        long m_lngAddNew(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection);
        long m_lngModify(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection);
        long m_lngDeleteRecord(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strOperatorID);
        long m_lngAddDistrict(string p_strHjalririaID, string p_strDistrict, string p_strParentID, string p_strType);
        long m_lngModifyDistrict(string p_strHjalririaID, string p_strDistrict, string p_strID);
        long m_lngUpdateToBsePatient(string p_strHjalririaID, string p_strPatientID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngUpdateToRegisterDetail_CP(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngUpdateToRegisterDetail(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngCommitRecord(string p_strHjalririaID, string p_strRegisterID, DateTime p_dtmOpenDate);
    }

    /// <summary>
    /// jalmeDor.Pub.DictionaryTool.Svc.clsDictFromBAServ 的本部件调用形式(110 的 Domains 所调用的成员).
    /// </summary>
    [ComImport("Pub.DictionaryTool.Svc.dll", "jalmeDor.Pub.DictionaryTool.Svc.clsDictFromBAServ")]
    public interface Inf_clsDictFromBAServ
    {
        long m_lngGetICDDiagnosisCode(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbResult);
        long m_lngGetAnaesthesiaMode(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbResult);
        long m_lngGetOprationCode(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbResult);
    }

    /// <summary>
    /// jalmeDor.Pub.CustomForm.Svc.clsPublicMiddleTier 的本部件调用形式(110 的 Domains 所调用的成员).
    /// </summary>
    [ComImport("Pub.CustomForm.Svc.dll", "jalmeDor.Pub.CustomForm.Svc.clsPublicMiddleTier")]
    public interface Inf_clsPublicMiddleTier
    {
        long m_lngGetAllergicInfo(string p_strHjalririaID, string p_strRegisterID, out clsPatientAllergicInfo[] p_objAllergicArr);
        long m_lngGetOccupationDict(string p_strHjalririaID, ref DataTable p_dtbValue);
    }

    /// <summary>
    /// 住院病案首页中间层(lormedex 版，读操作；中间层类尚无部件持有). Members: those the Domains of 110 call.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_lormedex")]
    public interface Inf_clsInHjalririaMainRecordServ_lormedex
    {
        long m_lngGetFirstPrintDate(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strFirstPrintDate);
        long m_lngGetOpenDateInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strOpenDate);
        long m_lngGetMainInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain);
        long m_lngGetDeletedMainInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain);
        long m_lngGetContentInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
        long m_lngGetDeletedContentInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
        long m_lngGetOperationInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr);
        long m_lngGetDeletedOperationInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr);
        long m_lngGetBabyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr);
        long m_lngGetDeletedBabyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr);
        long m_lngGetChemotherapyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr);
        long m_lngGetDeletedChemotherapyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr);
        long m_lngGetDiagnosisInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr);
        long m_lngGetDeleteDiagnosisInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr);
        long m_lngGetAnaesthesiaModeLikeID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strInput, ref clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation);
        long m_lngGetCreateDateCount(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref int p_intRows);
        long m_lngGetLastModifyDateAndUser(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref string p_strLastModifyDate, ref string p_strLastModifyUserID);
        long m_lngGetDeactivedDateAndUser(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strDeactivedDate, ref string p_strDeactivedUserID);
        long m_lngGetDistrict(string p_strHjalririaID, string p_strParentID, ref DataTable p_dtResult);
        long m_lngGetDisIDByName(string p_strHjalririaID, string p_strDistrict, string p_strType, string p_strParentID, ref string p_strDisID);
        long m_lngGetInHjalririaMainTransDeptInstance(string p_strHjalririaID, string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance);
        long m_lngGetCHRCATE(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr);
        long m_lngGetAllCHRCATE(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr);
        long m_lngGetSelfPay(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Content p_objRecordContent);
    }

    /// <summary>
    /// 住院病案首页中间层(lormedex 版，写操作；中间层类尚无部件持有). Members: those the Domains of 110 call.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_lormedex_Modify")]
    public interface Inf_clsInHjalririaMainRecordServ_lormedex_Modify
    {
        long m_lngUpdateFirstPrintDate(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID);
        long m_lngAddNew(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection);
        long m_lngModify(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection);
        long m_lngDeleteRecord(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strOperatorID);
        long m_lngAddDistrict(string p_strHjalririaID, string p_strDistrict, string p_strParentID, string p_strType);
        long m_lngModifyDistrict(string p_strHjalririaID, string p_strDistrict, string p_strID);
        long m_lngUpdateToBsePatient(string p_strHjalririaID, string p_strPatientID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngUpdateToRegisterDetail_CP(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngUpdateToRegisterDetail(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngCommitRecord(string p_strHjalririaID, string p_strRegisterID, DateTime p_dtmOpenDate);
    }

    /// <summary>
    /// 住院病案首页中间层(talvibex 版，读操作；中间层类尚无部件持有). Members: those the Domains of 110 call.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_talvibex")]
    public interface Inf_clsInHjalririaMainRecordServ_talvibex
    {
        long m_lngGetFirstPrintDate(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, out string p_strFirstPrintDate);
        long m_lngGetOpenDateInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strOpenDate);
        long m_lngGetMainInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain);
        long m_lngGetDeletedMainInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Main p_objMain);
        long m_lngGetContentInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
        long m_lngGetDeletedContentInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
        long m_lngGetOperationInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr);
        long m_lngGetDeletedOperationInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Operation[] p_objDataArr);
        long m_lngGetICUInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_ICU[] p_objDataArr);
        long m_lngGetDeletedICUInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_ICU[] p_objDataArr);
        long m_lngGetBabyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr);
        long m_lngGetDeletedBabyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Baby[] p_objDataArr);
        long m_lngGetChemotherapyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr);
        long m_lngGetDeletedChemotherapyInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Chemotherapy[] p_objDataArr);
        long m_lngGetDiagnosisInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr);
        long m_lngGetDeleteDiagnosisInfo(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Diagnosis[] p_objDataArr);
        long m_lngGetAnaesthesiaModeLikeID(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strInput, ref clsAnaesthesiaModeInOperation[] p_objAnaesthesiaModeInOperation);
        long m_lngGetCreateDateCount(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref int p_intRows);
        long m_lngGetLastModifyDateAndUser(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref string p_strLastModifyDate, ref string p_strLastModifyUserID);
        long m_lngGetDeactivedDateAndUser(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref string p_strDeactivedDate, ref string p_strDeactivedUserID);
        long m_lngGetDistrict(string p_strHjalririaID, string p_strParentID, ref DataTable p_dtResult);
        long m_lngGetDisIDByName(string p_strHjalririaID, string p_strDistrict, string p_strType, string p_strParentID, ref string p_strDisID);
        long m_lngGetInHjalririaMainTransDeptInstance(string p_strHjalririaID, string p_strRegisterID, out clsInHjalririaMainTransDeptInstance p_objDeptInstance);
        long m_lngGetCHRCATE(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr);
        long m_lngGetAllCHRCATE(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainCharge[] p_objRecordArr);
        long m_lngGetSelfPay(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, ref clsInHjalririaMainRecord_Content p_objRecordContent);
        long m_lngGetContentInfo_NurseFY(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, ref clsInHjalririaMainRecord_Content p_objContent);
    }

    /// <summary>
    /// 住院病案首页中间层(talvibex 版，写操作；中间层类尚无部件持有). Members: those the Domains of 110 call.
    /// </summary>
    [ComImport("Emr.Doctor.FirstPage.Svc.dll", "jalmeDor.Emr.Doctor.FirstPage.Svc.clsInHjalririaMainRecordServ_talvibex_Modify")]
    public interface Inf_clsInHjalririaMainRecordServ_talvibex_Modify
    {
        long m_lngUpdateFirstPrintDate(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID);
        long m_lngAddNew(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection);
        long m_lngModify(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsDorter);
        long m_lngModifyFY(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, clsInHjalririaMainRecord_Collection p_objCollection, bool p_blnIsDorter);
        long m_lngDeleteRecord(string p_strHjalririaID, System.Security.Principal.IPrincipal p_objPrincipal, string p_strRegisterID, string p_strOpenDate, string p_strOperatorID);
        long m_lngAddDistrict(string p_strHjalririaID, string p_strDistrict, string p_strParentID, string p_strType);
        long m_lngModifyDistrict(string p_strHjalririaID, string p_strDistrict, string p_strID);
        long m_lngUpdateToBsePatient(string p_strHjalririaID, string p_strPatientID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngUpdateToRegisterDetail_CP(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngUpdateToRegisterDetail(string p_strHjalririaID, string p_strRegisterID, clsEmrPatient_VO p_objPeopleInfo);
        long m_lngCommitRecord(string p_strHjalririaID, string p_strRegisterID, DateTime p_dtmOpenDate);
    }

}
