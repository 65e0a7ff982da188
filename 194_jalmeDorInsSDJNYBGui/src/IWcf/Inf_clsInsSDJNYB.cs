// 济南医保中间层接口 (Ins.SDJNYB.Svc.dll): clsDcl_Common 与控制器经 clsServiceProxyFactory.Create<T>() 调用.
// 方法签名按各调用处所传的参数写出; 实现类须在 Ins.SDJNYB.Svc.dll 中, 全名如 ComImport 所记.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ins.SDJNYB.ValueObject;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    [ComImport("Ins.SDJNYB.Svc.dll", "jalmeDor.Ins.SDJNYB.Svc.clsInsSDJNYBQuerySvc")]
    public interface Inf_clsInsSDJNYBQuery
    {
        long m_lngCaseDataByCaseId(string caseId, string regisetrId, string p_strHjalririaID, out DataTable dtCase);
        long m_lngFindChargeItemCatList(string p_strHjalririaID, out clsBaseCharegeItemCat_VO[] objResult);
        long m_lngGetAutoTime(string p_strHjalririaID, out string p_strTime);
        long m_lngGetBASYInfo(string p_strInpatientId, string BeginTime, string EndTime, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetCaseInDiagnose2AndOutDiagnose2(string p_strHjalririaID, string m_strRegisterId, string InDiagnose2Name, string OutDiagnose2Name, string CaseName, out string InDiagnose2, out string OutDiagnose2, out string InDiagnose2ICD, out string OutDiagnose2ICD);
        long m_lngGetChargeInfo(string p_strRegisterID, string p_strChargeno, Int32 type, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetChargeInfoByID(IPrincipal objPrincipal, string ID, Int32 type, Int32 searchType, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetChargeItem(string p_strRegisterID, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetChargePatients(string BeginTime, string EndTime, string inpatient, string payTypes, string uploadStatus, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetDeptData(string p_strHjalririaID, out DataTable p_dtDeptData);
        long m_lngGetDoctorData(string p_strHjalririaID, out DataTable dtDoctorData);
        long m_lngGetExecuteId(string p_strRegisterID, string p_strHjalririaID, out string p_strExecuteId);
        long m_lngGetExecuteId_HasNATIONAL(string p_strRegisterID, string p_strHjalririaID, out string p_strExecuteId);
        long m_lngGetHisDeptInfo(string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetHisEmpInfo(string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetICD10(string p_strName, string p_strHjalririaID, out string p_strICD);
        long m_lngGetIcdNameByCode(string p_strIcdCode, string p_strHjalririaID, out string p_strIcdName);
        long m_lngGetInsDept(string strHjalririaID, string strGroupID, string strHisDeptID, out DataTable dtbDeptInfo);
        long m_lngGetInsDoctorInfoByOutPatRecipeid(string p_strHopstailId, string p_strGroupid, string p_strOutPatRecipeid, out string p_strCode, out string p_strCodeName);
        long m_lngGetInsDoctorInfoByRegisterId(string p_strHopstailId, string p_strGroupid, string p_strRegisterid, out string p_strCode, out string p_strCodeName);
        long m_lngGetInsICDMatchInfo(Int32 p_intKind, string p_strCode, string p_strHjalririaID, out DataTable p_dtbInfo);
        long m_lngGetItemRailwayCatCode(IPrincipal objPrincipal, List<string> p_lstItemID, string p_strHjalririaID, ref Hashtable p_hasYBCatCode);
        long m_lngGetMedicalRecordDetail(string p_strRegisterId, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetOpertorData(string p_strHjalririaID, out DataTable dtOpertorData);
        long m_lngGetOprItems(string p_strHjalririaID, out DataTable dtDictItems);
        long m_lngGetPJ3ICDInfo(string p_strICDCode, string p_strHjalririaID, out DataTable p_dtbICDInfo);
        long m_lngGetPaytypeID_Ex(string strRegister, string p_strHjalririaID, out DataTable dtbPatient);
        long m_lngGetRecipeInfo(string p_strRecipeID, string p_strHjalririaID, out DataTable p_dtbRecipe, out DataTable p_dtbICD);
        long m_lngGetRegisterData(string p_strRegisterId, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetRepDetail(List<string> p_lstItemID, string p_strHjalririaID, out DataTable dtResult);
        long m_lngGetSelfPaymentRatio(string p_strHjalririaID, Int32 type, string insFlag, DateTime inpatientDate, DateTime outpatientDate, out DataTable dtbSelfPaymentRatio);
        long m_lngGetYBChargeInfoByInvoiceNO(string p_strInvoiceNO, string JYDJH, string p_strHjalririaID, out DataTable dtData);
        long m_lngGetYBConfig(string p_strTypes, string p_strHjalririaID, out DataTable p_dtConfig);
        long m_lngGetYBDictItems(string p_strType, string p_strHjalririaID, out DataTable p_dtDictItems);
        long m_lngGetYBRegister(string p_strRegisterId, string p_strHjalririaID, out DataTable dtData);
        long m_lngGetYBZYChargeRecord(string p_strRegisterId, string JYDJH, string p_strHjalririaID, out DataTable dtData);
        long m_lngGetselectedSelfPaymentRatio(string p_strHjalririaID, Int32 type, string orderID, string itemID, out DataTable dtbSelfPaymentRatio);
        long m_lngLoadAddressCodeData(string preCode, string name, string p_strHjalririaID, out DataTable dataSource);
        long m_lngLoadEmpNationalData(string p_strHjalririaID, out DataTable dtData);
        long m_lngLoadEmpNationalData(string empid, string p_strHjalririaID, out DataTable dtEmpNationalData);
        long m_lngLoadICDMatchedItem(Int32 kind, string code, string p_strHjalririaID, out DataTable p_dtbInfo);
        long m_lngPatientPayType(string p_strHjalririaID, out DataTable p_dtbInfo);
        long m_mthFindBaseChargeItem(List<string> p_glstCatID, string strContent, int intDoneStats, string p_strHjalririaID, out DataTable dt);
        long m_mthGetDepByDoct(string p_strEmpid, string p_strHjalririaID, out DataTable p_dtDep);
        long m_mthGetDepartmentByUserID(string strID, string p_strHjalririaID, out DataTable dtbDepartmentArr);
    }

    [ComImport("Ins.SDJNYB.Svc.dll", "jalmeDor.Ins.SDJNYB.Svc.clsInsSDJNYBUpdateSvc")]
    public interface Inf_clsInsSDJNYBUpdate
    {
        long m_lngAddSaveICDMatch(Int32 p_intKind, string oraCode, YBMatchItemInfo info, string p_strHjalririaID);
        long m_lngDelete4101AData(string p_strmdtrt_id, string p_strHjalririaID);
        long m_lngDeleteICDMatch(Int32 p_intKind, string oraCode, string p_strHjalririaID);
        long m_lngDeleteYBDictory(string p_strType, string p_strHjalririaID);
        long m_lngGetInput4101AData(string v, string p_strHjalririaID, out DataTable dtInputData);
        long m_lngInsertCityChargeDetail(string p_strHjalririaID, clsJNMZ_patientCharge objBalance, UserSettlementData objInsPatient, settle_mz_res objInsOutCharge, string mzskbz);
        long m_lngInsertOrUpdateSelfPayRatioDetail(string p_strHjalririaID, string orderID, decimal selfPayRatio, string sbjglx, string selfPaySM, Int32 type, string xzbz, string itemid);
        long m_lngModifyEmrUploadStatus(string p_strRegisterId, Int32 p_intStatus, string p_strHjalririaID);
        long m_lngSave4101AData(Dictionary<string, ItemValue> dicInput, string p_strmdtrt_id, string p_strHjalririaID);
        long m_lngSaveAutoTime(string p_strTime, string p_strHjalririaID);
        long m_lngSaveCharge_SD(string p_strHjalririaID, string p_strRegisterId, clsSDJNYBCharge_VO ChargeInfoVo);
        long m_lngSaveDictory(DataTable dtSource, string p_strHjalririaID);
        long m_lngSaveICDMatch(Int32 p_intKind, string oraCode, YBMatchItemInfo info, string p_strHjalririaID);
        long m_lngSaveMatchItem(Int32 p_intStatus, string p_strItemId, string p_strHjalririaID);
        long m_lngSaveRegistrd_SD(string p_strHjalririaID, string p_strRegisterId, save_zydj_vo PatientInfoVo, save_zydj_res res, UserSettlementData userData);
        long m_lngSaveSDSelfPaymentRatio(List<clsSDSelfPaymentRatio_VO> m_lstSDSelfPaymentRatioVO);
        long m_lngSaveSetlInfo(string p_strSetl_list_id, string setl_id, string p_strHjalririaID);
        long m_lngSaveSetlInfoFail(string p_strErrorMsg, string setl_id, string p_strHjalririaID);
        long m_lngSaveZYYBData(string p_strRegisterID, string zylsh, int type, settle_zy_res Res, outhosp_save save, string p_strHjalririaID);
        long m_lngSaveZYYBData_cy(string p_strRegisterID, string zylsh, int type, outhosp_res Res, outhosp_save save, string p_strHjalririaID);
        long m_lngUndoRegistrd_SD(Int32 p_intStatusNew, string p_strRegisterId, string JYDJH, string P_CYZD, string p_strHjalririaID);
        long m_lngUpdateChargeNoSend(string p_strRegisterId, List<string> list, string p_strHjalririaID);
        long m_lngUpdateChargeStatus(Int32 p_intStatusNew, string p_strRegisterId, string JSLSH, string p_strHjalririaID);
        long m_lngUpdateDeptUploadFlag(string p_strDeptId, Int32 p_intUpload, string p_strHjalririaID);
        long m_lngUpdateDotUploadFlag(string p_strEmpId, DataTable DO, int p_intUpload, string p_strHjalririaID);
        long m_lngUpdatePChargeNoSend(string p_strRegisterId, string p_strHjalririaID);
        long m_lngUpdatePChargeSendflag(string p_strRegisterId, List<string> p_lstPChargeId, int p_intSendFlag, string fyid, string p_strHjalririaID);
        long m_lngUpdatePatientInsuplcAdmdvsByIdcard(string p_strIdcard, string p_strInsuplcAdmdvs, string p_strHjalririaID);
        long m_lngUpdatePatientInsuplcAdmdvsByPatientID(string p_strPatientID, string p_strInsuplcAdmdvs, string p_strHjalririaID);
    }
}
