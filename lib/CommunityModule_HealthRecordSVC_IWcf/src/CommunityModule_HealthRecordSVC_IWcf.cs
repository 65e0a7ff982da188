// 健康档案服务契约 (服务端: 071 CommunityModule_HealthRecordSVC.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_HealthRecordSVC_IWcf
{
    /// <summary>
    /// clsInhabitantRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordServ")]
    public interface Inf_clsInhabitantRecordServ
    {
        long m_lngAddAllergic(IPrincipal p_objPrincipal, string strInHabiCode, System.Collections.Generic.List<clsAllergicRecord_VO> lp_objRecord);
        long m_lngAddAllergic(IPrincipal p_objPrincipal, clsAllergicRecord_VO p_objRecord, out int p_intSeqId);
        long m_lngAddHabit(IPrincipal p_objPrincipal, clsHabitRecord_VO p_objRecord,out int p_intSeqId);
        Int64 m_lngAddInhabitantRecord(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantCode, out int p_intSeqID);
        long m_lngDelAllergic(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelBloodHistory(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelCheckUpRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID);
        long m_lngDelFamilyBedHistoryRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID);
        long m_lngDelFamilyDisease(IPrincipal p_objPrincipal, Int64 p_lngSeqId);
        long m_lngDelHabit(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelInMainHealthRecord(IPrincipal p_objPrincipal, long p_lngSeqId);
        Int64 m_lngDelInhabitantRecord(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord, string p_strDelUserId);
        long m_lngDelInhjalririaHistoryRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID);
        long m_lngDelMainUseMedicineRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID);
        long m_lngDelMemberDisease(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelOperationHistory(IPrincipal p_objPrincipal, Int64 p_lngSeqId);
        long m_lngDelUnLayOutVaccinateRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strDeleteUserID);
        long m_lngDelWoundHistory(IPrincipal p_objPrincipal, Int64 p_lngSeqId);
        long m_lngDeleteDialyHabit(IPrincipal p_objPrincipal, string p_strInhabitantCode);
        long m_lngGetAllElderlyInfo(IPrincipal p_objPrincipal,out DataTable p_dtRecord,out clsInhabitantRecord_VO[] m_objInhabitantArr);
        long m_lngGetAllergic(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsAllergicRecord_VO[] p_objRecordArr);
        long m_lngGetBloodHistory(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsBloodHistory_VO[] p_objRecordArr);
        long m_lngGetCardTypeByID(IPrincipal p_objPrincipal, string p_strCardNO, out string p_strCardType);
        long m_lngGetCensusTypeByFamilyCode(IPrincipal p_objPrincipal, string p_strFamilyCode, out long p_lngCensusType);
        long m_lngGetCheckUpEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, out clsMainUseMedicine_VO[] p_objMainUseMedicineArr);
        long m_lngGetCheckUpRecordHistory(IPrincipal p_objPrincipal , string p_strSeqID , DateTime m_dtModifyDate , out clsCheckUpRecord_VO[] p_objRecordArr);
        long m_lngGetCheckUpRecords(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsCheckUpRecord_VO[] p_objRecordArr, out clsInhjalririaHistory_VO[] p_objInhjalririaHistoryArr, out clsFamilyBedHistory_VO[] p_objFamilyBedHistoryArr, out clsUnLayOutVaccinate_VO[] p_objUnLayOutVaccinateArr);
        long m_lngGetClinicDisease(IPrincipal p_objPrincipal, string p_strPatientId, out clsClinicDisease_VO[] p_objRecordArr);
        long m_lngGetDeptCodeByID(IPrincipal p_objPrincipal, string p_strDeptId, out string p_strDeptCode);
        long m_lngGetDialyHabit(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsDialyHabit p_objVO);
        long m_lngGetFamilyBedHistoryRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsFamilyBedHistory_VO[] p_objRecordArr);
        long m_lngGetFamilyDiseases(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsFamilyMedical_VO[] p_objRecordArr);
        long m_lngGetFamilyHistory(IPrincipal p_objPrincipal, string p_strPatientID, out string p_strFamilyHistory);
        long m_lngGetFamilyInfo(int p_intType, string p_strFindString, out DataTable p_dtRecord);
        long m_lngGetFamilyInfoByCS(string p_strCSCode, out DataTable p_dtRecord);
        long m_lngGetHealthRecordMainInfoByid(IPrincipal p_objPrincipal, string p_strID, out DataTable p_dtHealthRecordMainInfo);
        long m_lngGetICDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strType, string p_strDiseaseName, out DataTable p_dtResult);
        long m_lngGetICDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDiseaseName, out DataTable p_dtResult);
        long m_lngGetICDMainType(System.Security.Principal.IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetICDSectionType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strType, out DataTable p_dtResult);
        long m_lngGetIdCard(IPrincipal p_objPrincipal,string p_strIdCard,ref DataTable dtbIsExist);
        long m_lngGetInMainHealthRecord(IPrincipal p_objPrincipal, string p_strInhabitantId, out jalmeDor.CommunitySystemVO.clsInMainHealthRecord_VO[] p_objRecordArr);
        long m_lngGetInhabitangByStatus(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strLastName, int m_strStatus, out DataTable p_dtStatusMainInfo);
        long m_lngGetInhabitantByName(IPrincipal p_objPrincipal, string p_strName, string p_strSex, out clsInhabitantRecord_VO[] p_objRecordArr);
        long m_lngGetInhabitantByName(IPrincipal p_objPrincipal, string p_strName, out DataTable p_dtResult);
        long m_lngGetInhabitantByNameAndSex(IPrincipal p_objPrincipal, string p_strName, string p_strSex, out DataTable p_dtResult);
        long m_lngGetInhabitantHistoryRecordArr(IPrincipal p_objPrincipal, string p_strIDCARD, out clsInhabitantHistoryRecord_VO[] p_objRecordHistoryArr);
        long m_lngGetInhabitantRecord(IPrincipal p_objPrincipal, int p_intType, string p_strID, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord);
        long m_lngGetInhabitantRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsInhabitantRecord_VO p_objRecord);
        long m_lngGetInhabitantRecord2(IPrincipal p_objPrincipal, string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord);
        long m_lngGetInhabitantRecordArr(IPrincipal p_objPrincipal, string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr);
        long m_lngGetInhabitantRecords(IPrincipal p_objPrincipal, string p_strFamilyCode, out clsInhabitantRecord_VO[] p_objRecordArr);
        long m_lngGetInhabitantTransferInfo(string p_strInhabitantCode,out clsFamilyChange_VO[] p_objTransferInfoVOArr);
        long m_lngGetInhjalririaHistoryRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsInhjalririaHistory_VO[] p_objRecordArr);
        long m_lngGetMainUseMedicineRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsMainUseMedicine_VO[] p_objRecordArr);
        long m_lngGetMemBerNameSex(IPrincipal p_objPrincipal, string p_strFamilyCode, out clsMinInhabitant_VO[] p_objRecordArr);
        long m_lngGetMemberDisease(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsMemberMedical_VO[] p_objRecordArr);
        long m_lngGetMemberDisease(IPrincipal p_objPrincipal, string p_strInhabitantCode, out DataTable p_dtRecord);
        long m_lngGetMenHabit(IPrincipal p_objPrincipal, string p_strMenberCode, out clsHabitRecord_VO[] p_objRecordArr);
        long m_lngGetNeedVisit(IPrincipal p_objPrincipal,int m_strStatus, out DataTable p_dtNeedVisitInfo);
        long m_lngGetNoCreateFileMainInfoByLastName(IPrincipal p_objPrincipal, string p_strLastName, string p_strHomeAddress,bool isShowInfer ,out DataTable p_dtNoCreateFileMainInfo);
        long m_lngGetOperationHistory(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsOperationHistory_VO[] p_objRecordArr);
        long m_lngGetOperationOrBloodHistory(string p_strPatientID, out clsOperationHistory_VO[] p_objOperationHistoryArr, out clsBloodHistory_VO[] p_objBloodHistoryArr);
        long m_lngGetPatientIDByInhabitantID(IPrincipal p_objPrincipal,string p_strInhabitantID, out string p_strPateientID);
        long m_lngGetRecentGXYRecordByPatientID(IPrincipal p_objPrincipal, string p_strPateientID, out DataTable p_dtRecord);
        void m_lngGetRecodeCntInfo(IPrincipal p_objPrincipal, DateTime dtStartTime, DateTime dtEndTime , ref int m_intRecordTotal, ref int m_intYJZKRecord, ref int m_intEJZKRecord, ref decimal m_decimalLYL, ref int m_intGXYRecord, ref int m_intGXYVisitCnt, ref int m_intGXYTJCnt, ref int m_intTNBRecord, ref int m_intTNBVisitCnt, ref int m_intTNBTJCnt, ref int m_intLRRecord, ref int m_intLRTJCnt);
        long m_lngGetSameHomeAddressFamilyRecord(string p_strCommunityCode, string p_strHomeAddress, out DataTable p_dtRecord);
        long m_lngGetSpecifyInhabitantByCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsInhabitantBaseInfo_VO p_objRecord);
        long m_lngGetSpecifyInhabitantByCodeIncludeDeath(IPrincipal p_objPrincipal,string p_strInhabitantCode, out clsInhabitantBaseInfo_VO p_objRecord);
        long m_lngGetTabelName(IPrincipal p_objPrincipal, string p_strTableName, out DataTable p_objResult);
        long m_lngGetUnLayOutVaccinateRecords(IPrincipal p_objPrincipal, long p_longMainSeqID, out clsUnLayOutVaccinate_VO[] p_objRecordArr);
        long m_lngGetWoundHistory(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsWoundHistory_VO[] p_objRecordArr);
        long m_lngGetZKHistory(IPrincipal p_objPrincipal, string p_strinbabitantID, out DataTable dtZK1, out DataTable dtZK2);
        long m_lngInhabitantIntegrateSelect(IPrincipal p_objPrincipal, string p_strConfigSQL, string p_strCondition, ArrayList p_arlParamList, out clsInhabitantRecord_VO[] p_objRecordArr, out DataTable p_dtbResult, out int p_intTotal, out int p_intMoveOut, out int p_intDeath,string p_strChronicSqlTable,string p_strChronicCondition);
        long m_lngInsertArchivesUtilizationRatio(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strOperator);
        long m_lngInsertBloodHistory(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsBloodHistory_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertCheckUpRecord(IPrincipal p_objPrincipal, clsCheckUpRecord_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertDialyHabit(IPrincipal p_objPrincipal, clsDialyHabit p_objVO, out long p_lngSeqid);
        long m_lngInsertFamilyBedHistoryRecord(IPrincipal p_objPrincipal, clsFamilyBedHistory_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertFamilyDisese(IPrincipal p_objPrincipal, clsFamilyMedical_VO p_objRecord, out Int64 p_lngSeqId);
        long m_lngInsertInhabitantRecord(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord, string p_strrHjalririaId, out string p_strInhabitantCode, out int p_intSeqID, out string p_strPatientId);
        long m_lngInsertInhjalririaHistoryRecord(IPrincipal p_objPrincipal, clsInhjalririaHistory_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertMainUseMedicineRecord(IPrincipal p_objPrincipal, clsMainUseMedicine_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertMemberDisease(IPrincipal p_objPrincipal, clsMemberMedical_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertOperationHistory(IPrincipal p_objPrincipal, clsOperationHistory_VO p_objRecord, out Int64 p_lngSeqId);
        long m_lngInsertUnLayOutVaccinateRecord(IPrincipal p_objPrincipal,clsUnLayOutVaccinate_VO p_objRecord,out long p_lngSeqId);
        long m_lngInsertWoundHistory(IPrincipal p_objPrincipal, clsWoundHistory_VO p_objRecord, out Int64 p_lngSeqId);
        long m_lngModifyAllergic(IPrincipal p_objPrincipal, clsAllergicRecord_VO p_objRecrod);
        long m_lngModifyHabit(IPrincipal p_objPrincipal, clsHabitRecord_VO p_objRecord);
        long m_lngQueryPatient(IPrincipal p_objPrincipal, string p_strCondition, object[] p_objParamArr, DbType[] p_dtParamType, out DataTable p_dtResult);
        long m_lngQueryPatient(IPrincipal p_objPrincipal, string p_strCondition, object[] p_objParamArr, DbType[] p_dtParamType, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO[] p_objVOArr, int p_intSelectType);
        long m_lngRemoveNoCreateFileMainInfoByPatientID(IPrincipal p_objPrincipal, string p_strPatientID);
        long m_lngSaveInMainHealthRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInMainHealthRecord_VO p_objRecord, out long p_lngSeqId);
        long m_lngUpdaateInMainHealthRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInMainHealthRecord_VO p_objRecord);
        long m_lngUpdateBloodHistory(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsBloodHistory_VO p_objRecord);
        long m_lngUpdateCheckUpRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCheckUpRecord_VO p_objRecord);
        long m_lngUpdateDialyHabit(IPrincipal p_objPrincipal, clsDialyHabit p_objVO);
        long m_lngUpdateFamilyBedHistoryRecord(IPrincipal p_objPrincipal, clsFamilyBedHistory_VO p_objRecord);
        long m_lngUpdateFamilyDisease(IPrincipal p_objPrincipal, clsFamilyMedical_VO p_objRecord);
        long m_lngUpdateInhabitantCode(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantCode);
        long m_lngUpdateInhatitantCode(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord);
        long m_lngUpdateInhatitantCode2(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord);
        long m_lngUpdateInhjalririaHistoryRecord(IPrincipal p_objPrincipal, clsInhjalririaHistory_VO p_objRecord);
        long m_lngUpdateMainUseMedicineRecord(IPrincipal p_objPrincipal, clsMainUseMedicine_VO p_objRecord);
        long m_lngUpdateMemberDisease(IPrincipal p_objPrincipal, clsMemberMedical_VO p_objRecord);
        long m_lngUpdateOperationHistory(IPrincipal p_objPrincipal, clsOperationHistory_VO p_objRecord);
        long m_lngUpdatePatientRelevance(IPrincipal p_objPrincipal, clsInhabitantRecord_VO objMZInhabitantVO, clsInhabitantRecord_VO objCommunityInhabitantVO, clsInhabitantRecord_VO objResult);
        long m_lngUpdatePatientRelevance_ZJ(IPrincipal p_objPrincipal, clsInhabitantRecord_VO objCurrentInhabitantVO1, clsInhabitantRecord_VO objCurrentInhabitantVO2);
        long m_lngUpdateReWithHIS(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy);
        long m_lngUpdateReWithHISByID(IPrincipal p_objPrincipal, string p_strInhabitantId, string p_strPatientId, string p_strPatientCardId, int p_intIsIsReLevancy);
        long m_lngUpdateUnLayOutVaccinateRecord(IPrincipal p_objPrincipal, clsUnLayOutVaccinate_VO p_objRecord);
        long m_lngUpdateWoundHistory(IPrincipal p_objPrincipal, clsWoundHistory_VO p_objRecord);
    }
    /// <summary>
    /// clsInhabitantRecordsSVC 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordsSVC
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordsSVC")]
    public interface Inf_clsInhabitantRecordsSVC
    {
        bool m_blnPersonCount(System.Security.Principal.IPrincipal p_objPrincipal, string p_lngFamilyCode, ref int p_intFamilyCount, ref int p_intSelectCount);
        System.Int64 m_lngAddHealthDangerFactor(System.Security.Principal.IPrincipal p_objPrincipal,ref cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, System.Int32 p_intHealthDangerFactorInsertUpdate);
        System.Int64 m_lngAddHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, ref cls_CS_HealthQuestionDescription_VO[] p_objHealthQuestionDescriptionArr, System.Int32 p_intHealthQuestionDescriptionInsertUpdate);
        System.Int64 m_lngAddIrritability(System.Security.Principal.IPrincipal p_objPrincipal, ref cls_CS_Irritability_VO[] p_objIrritabilityArr, System.Int32 p_intIrritabilityInsertUpdate);
        System.Int64 m_lngAddLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, ref clsCS_LastMedicineStatus_VO[] p_objLastMedicineArr, System.Int32 p_intLastMedicineInsertUpdate);
        System.Int64 m_lngAddMainHealth(System.Security.Principal.IPrincipal p_objPrincipal,ref clsCS_MainHealthQuestion_VO[] p_objMainHealthQuestionArr, System.Int32 p_intMainHealthInsertUpdate);
        System.Int64 m_lngAddPeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, ref cls_CS_PeriodHealthQuestion_VO[] p_objPeriodHealthQuestionArr, System.Int32 p_intPeriodHealthQuestionInsertUpdate);
        System.Int64 m_lngAddTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, ref cls_CS_TemporarilyHealth_VO[] p_objTemporarilyHealthArr, System.Int32 p_intTemporarilyHealthInsertUpdate);
        System.Int64 m_lngDeleteAllHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription);
        System.Int64 m_lngDeleteAllInhabitantMessage(System.Security.Principal.IPrincipal p_objPrincipal, clsInhabitantRecords_VO p_objInhabitantRecords, cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, clsCS_MainHealthQuestion_VO p_objMainHealth, clsCS_LastMedicineStatus_VO p_objLastMedicine, cls_CS_TemporarilyHealth_VO p_objTemporaryHealth, cls_CS_HealthQuestionDescription_VO p_objHealthDescription, cls_CS_PeriodHealthQuestion_VO p_objPeriodHealth,cls_CS_Irritability_VO p_objIrritability);
        System.Int64 m_lngDeleteAllPeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_PeriodHealthQuestion_VO p_objPeriodHealthQuestion);
        System.Int64 m_lngDeleteHealthDangerFactor(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor);
        System.Int64 m_lngDeleteHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription);
        System.Int64 m_lngDeleteInhabitantRecords(System.Security.Principal.IPrincipal p_objPrincipal,clsInhabitantRecords_VO p_objInhabitantRecords);
        System.Int64 m_lngDeleteIrritability(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_Irritability_VO p_objIrritability);
        System.Int64 m_lngDeleteLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, clsCS_LastMedicineStatus_VO p_objLastMedicine);
        System.Int64 m_lngDeleteMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, clsCS_MainHealthQuestion_VO p_objMainHealthQuestion);
        System.Int64 m_lngDeletePeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_PeriodHealthQuestion_VO p_objPeriodHealthQuestion);
        System.Int64 m_lngDeleteTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_TemporarilyHealth_VO p_objTemporarilyHealth);
        System.Int64 m_lngGetBaseDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
        System.Int64 m_lngGetCheckUpRecordHistory(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSeqID,out DataTable dtRecord);
        System.Int64 m_lngGetJDPatient(System.Security.Principal.IPrincipal p_objPrincipal,string p_patientName,string p_strID,string p_strHomeAddress, out DataTable dtResult);
        System.Int64 m_lngGetMainHealthQuestionName(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbHealthQuestionName);
        System.Int64 m_lngGetMedicineName(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbMedicineName);
        System.Int64 m_lngGetMedicineUseStyle(System.Security.Principal.IPrincipal p_objPrincipal, string p_strMedicineUseName,ref string p_strMedicineUseId);
        System.Int64 m_lngGetSFBS(System.Security.Principal.IPrincipal p_objPrincipal, string p_InhabtantID, out DataTable dtResult);
        System.Int64 m_lngGetUseMode(System.Security.Principal.IPrincipal p_objPrincipal, ref string p_strUseMode, string p_strMedicineID);
        System.Int64 m_lngGetZDAndBS(System.Security.Principal.IPrincipal p_objPrincipal ,string p_patientidID ,out DataTable dtHisDate ,out DataTable dtmembermedical);
        System.Int64 m_lngSaveAllInhabitantMessage(System.Security.Principal.IPrincipal p_objPrincipal, ref clsInhabitantRecords_VO p_objInhabitantRecords, ref cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, ref clsCS_MainHealthQuestion_VO[] p_objMainHealthQuestionArr, ref clsCS_LastMedicineStatus_VO[] p_objLastMedicineArr, ref cls_CS_TemporarilyHealth_VO[] p_objTemporaryHealthArr, ref cls_CS_HealthQuestionDescription_VO[] p_objHealthDescriptionArr, ref cls_CS_Irritability_VO[] p_objIrritabilityInsertArr, ref cls_CS_Irritability_VO[] p_objIrritabilityUpdateArr);
        System.Int64 m_lngSaveInhabitantRecords(System.Security.Principal.IPrincipal p_objPrincipal,ref clsInhabitantRecords_VO p_objInhabitantRecords, System.Int32 p_intInhabitantRecordInsertUpdate);
        System.Int64 m_lngSelectHealthDangerFactor(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbHealthDangerFactor, System.Int32 p_intSeriesid);
        System.Int64 m_lngSelectHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbHealthQuestionDescription, System.Int64 p_lngSeriesId);
        void m_lngSelectInhabitantRecords(System.Security.Principal.IPrincipal p_objPrincipal, string strSQL, ref DataTable p_dtbInhabitantRecords);
        System.Int64 m_lngSelectIrritability(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbIrritability, System.Int64 p_lngSeriesid);
        System.Int64 m_lngSelectLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbLastMedicine, System.Int64 p_lngSeriesId);
        System.Int64 m_lngSelectMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbMainHealth, System.Int64 p_lngSeriesId);
        System.Int64 m_lngSelectPeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbPeriodHealthQuestion, System.Int64 p_lngSeriesId);
        System.Int64 m_lngSelectTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbTemporarilyHealth, System.Int64 p_lngSeriesId);
        System.Int64 m_lngUpdateDiseaseFlag(System.Security.Principal.IPrincipal p_objPrincipal, string p_patientID, int m_intDiseaseFlag);
        System.Int64 m_lngUpdatePersonCount(System.Security.Principal.IPrincipal p_objPrincipal, string p_lngFamilyCode, int intAddDeleteButton, int p_intPersonCount);
    }
    /// <summary>
    /// clsFamilyRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsFamilyRecordServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsFamilyRecordServ")]
    public interface Inf_clsFamilyRecordServ
    {
        long m_lngCalculateMemberCount(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out int p_intMemberCount);
        long m_lngDelFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngDelFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngDelFamilyMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelFamilyType(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngDelFamilyVisit(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngDeleteFamilyRecords(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode);
        long m_lngDeleteFamilyRecords(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngFamilyIntegrateSelect(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, ArrayList p_arlParamList, out clsFamilyRecord_VO[] p_objRecordArr, string p_strHjalririaId);
        long m_lngGetCSInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strcommunityCode_chr, out string p_CSName);
        long m_lngGetCurrentCummunity(System.Security.Principal.IPrincipal p_objPrincipal, out int p_intLevel, out string p_strCurrentCSCode, out DataTable p_dtResult);
        long m_lngGetFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out DataTable p_dtResult);
        long m_lngGetFamilyInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCondition, out clsFamilyRecord_VO[] p_objRecordArr);
        long m_lngGetFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out DataTable p_dtResult);
        long m_lngGetFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, out clsFamilyRecord_VO p_objRecord, string p_strHjalririaid);
        long m_lngGetFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, out clsFamilyRecord_VO p_objRecord);
        long m_lngGetFamilyRecordByCode(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out clsFamilyRecord_VO p_objRecord, string p_strHjalririaid);
        long m_lngGetFamilyRecordByCode(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out clsFamilyRecord_VO p_objRecord);
        long m_lngGetFamilyRecordsList(System.Security.Principal.IPrincipal p_objPrincipal, out clsFamilyRecordsList_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetFamilyRecordsList(System.Security.Principal.IPrincipal p_objPrincipal, out clsFamilyRecordsList_VO[] p_objRecordArr);
        long m_lngGetFamilyVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out DataTable p_dtResult);
        long m_lngGetFamilysMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out clsFamilyMainHealth_VO[] p_objRecordArr);
        long m_lngGetFamilysMainHealthList(System.Security.Principal.IPrincipal p_objPrincipal, out clsFamilyMainHealthList_VO[] p_objRecordArr);
        long m_lngGetFamilysType(System.Security.Principal.IPrincipal p_objPrincipal, string p_strFamilyCode, out DataTable p_dtResult);
        long m_lngGetMinFamilyInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCSCode, out DataTable p_dtResult);
        long m_lngGetMinInhabitantInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCSCode, out DataTable p_dtResult);
        long m_lngInsertChange(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyChange_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyFuction_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngInsertFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyLivingCycle_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngInsertFamilyMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyMainHealth_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyRecord_VO p_objRecord, string p_strHjalririaID, out string p_strFamilyCode, out string p_strInhabitantId);
        long m_lngInsertFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyRecord_VO p_objRecord, clsFamilyChange_VO p_objChangeVO, out string p_strFamilyCode, out string p_strInhabitantId);
        long m_lngInsertFamilyType(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilysType_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngInsertFamilyVisit(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyVisit_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngMemberCreateNewFamily(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyRecord_VO p_objRecord, out string p_strFamilyCode);
        long m_lngMemberMoveNewFamily(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyChange_VO p_objVO);
        long m_lngMemberMoveOut(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyChange_VO p_objFamilyChangeVO);
        long m_lngPostCodeByCommunityCode(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCommunityCode, out string p_strPostCode);
        long m_lngUpdateComplete(System.Security.Principal.IPrincipal p_objPrivilege, string p_strFamilyCode, string p_strInhabitantCode, string p_strInhabitantName, clsFamilyRelation_VO[] p_objRecordArr);
        long m_lngUpdateFamilyFuction(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyFuction_VO[] p_objRecordArr);
        long m_lngUpdateFamilyLiving(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyLivingCycle_VO[] p_objRecordArr);
        long m_lngUpdateFamilyMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyMainHealth_VO p_objRecord);
        long m_lngUpdateFamilyRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyRecord_VO p_objRecord);
        long m_lngUpdateFamilyType(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilysType_VO[] p_objRecordArr);
        long m_lngUpdateFamilyVisit(System.Security.Principal.IPrincipal p_objPrincipal, clsFamilyVisit_VO[] p_objRecordArr);
        long m_lngUpdateMoveInNew(System.Security.Principal.IPrincipal p_objPrivilege, string p_strFamilyCode, string p_strCommunityCode);
        long m_lngUpdateMoveOut(System.Security.Principal.IPrincipal p_objPrivilege, string p_strFamilyCode);
    }
    /// <summary>
    /// clsConsultationRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsConsultationRecordServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsConsultationRecordServ")]
    public interface Inf_clsConsultationRecordServ
    {
        long m_lngDelConsultationRecord(IPrincipal p_objPrincipal, int p_intSeqID, string p_strDelDoctorID);
        long m_lngGetConsultationRecordHistory(IPrincipal p_objPrincipal, string p_strSeqID, DateTime m_dtModifyDate, out DataTable dtRecord, out DataTable dtRecordOrg);
        long m_lngGetConsultationRecordHistory(IPrincipal p_objPrincipal, string p_strSeqID, out DataTable dtRecord);
        long m_lngGetConsultationRecords(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsConsultationRecord_VO[] p_objRecordArr);
        long m_lngGetOrganByMainSeqID(IPrincipal p_objPrincipal, int p_intMainSeqID, out DataTable p_dtOrgan);
        long m_lngInsertConsultationRecord(IPrincipal p_objPrincipal, clsConsultationRecord_VO p_objRecord, List<clsConsultationRecordOrgan_VO> p_objOrganArr, out int p_intSeqID);
        long m_lngUpdateConsultationRecord(IPrincipal p_objPrincipal, clsConsultationRecord_VO p_objRecord, List<clsConsultationRecordOrgan_VO> p_objOrganArr);
    }
    /// <summary>
    /// clsFamilyHealthRecordsSVC 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunitySystemService.clsFamilyHealthRecordsSVC
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunitySystemService.clsFamilyHealthRecordsSVC")]
    public interface Inf_clsFamilyHealthRecordsSVC
    {
        long m_lngDeleteFamilyRecords(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCS_FamilyHealthRecords p_objFamilyRecord);
        long m_lngGetAllMembersOneFamily(IPrincipal p_objPrincipal, string p_strFamilyCode, ref DataTable p_dtbAllMembersOneFamily);
        long m_lngGetMembersByNameOrCode(IPrincipal p_objPrincipal, string p_strInhibitantCode, ref DataTable p_dtbMembersByNameOrCode);
        long m_lngSaveFamilyHealthRecords(IPrincipal p_objPrincipal,ref jalmeDor.CommunitySystemVO.clsCS_FamilyHealthRecords p_objFamilyRecord);
        long m_lngSelectFamilyRecordsByDouble(IPrincipal p_objPrincipal, string p_strNameOrId, ref DataTable p_dtbFamilyRecords);
    }
    /// <summary>
    /// clsCommunitySystem_HomePageServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 CommunityModule_HealthRecordSVC.clsCommunitySystem_HomePageServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "CommunityModule_HealthRecordSVC.clsCommunitySystem_HomePageServ")]
    public interface Inf_clsCommunitySystem_HomePageServ
    {
        long m_lngStatisticsCheckupRecord(out DataTable p_dtResult);
        long m_lngStatisticsFamilyRecord(out DataTable p_dtResult);
        long m_lngStatisticsInhabitantRecord(out DataTable p_dtResult);
    }
    /// <summary>
    /// clsInhabitantRecordsListServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordsListServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantRecordsListServ")]
    public interface Inf_clsInhabitantRecordsListServ
    {
        long m_lngGetAllergicremedy(IPrincipal p_objPrincipal, out clsAllergicRecordsList_VO[] p_objRecordArr);
        long m_lngGetBloodHistory(IPrincipal p_objPrincipal, out clsBloodHistoryList_VO[] p_objRecordArr);
        long m_lngGetFamilyMedical(IPrincipal p_objPrincipal, out clsFamilyMedicalList_VO[] p_objRecordArr);
        long m_lngGetHabitRecords(IPrincipal p_objPrincipal, out clsHabitRecordsList_VO[] p_objRecordArr);
        long m_lngGetInhabitantDeathRecordArr(IPrincipal p_objPrincipal, string p_strCondition, string p_strValue, out clsInhabitantDeathRecord_VO[] p_objRecordDeathArr);
        long m_lngGetInhabitantRecord(IPrincipal p_objPrincipal, out clsInhabitantRecordsList_VO[] p_objRecordArr);
        long m_lngGetMemberMedical(IPrincipal p_objPrincipal, out clsMemberMedicalList_VO[] p_objRecordArr);
        long m_lngGetOperationHistory(IPrincipal p_objPrincipal, out clsOperationHistoryList_VO[] p_objRecordArr);
        void m_lngGetRecodeNotContInfo(IPrincipal p_objPrincipal, ref int m_intGXYRecord, ref int m_intTNBRecord, ref int m_intLNR, ref int m_intET, ref int m_intFN);
        long m_lngGetWoundHistory(IPrincipal p_objPrincipal, out clsWoundHistoryList_VO[] p_objRecordArr);
    }
    /// <summary>
    /// clsInhabitantStatisticsServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantStatisticsServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsInhabitantStatisticsServ")]
    public interface Inf_clsInhabitantStatisticsServ
    {
        long m_lngDeletePopulationChange(IPrincipal p_objPrincipal, params long[] p_lngSeqIdArr);
        long m_lngDeletePopulationChange(IPrincipal p_objPrincipal, params int[] p_intYearArr);
        long m_lngGetCareerTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetCommunity(IPrincipal p_objPrincipal, out string[] p_strCommunityArr);
        long m_lngGetDieProveTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetDieReasonTable(IPrincipal p_objPrincipal, int p_intFormerYear, int p_intLastYear, out DataTable p_dtbResult);
        long m_lngGetPopulationChange(IPrincipal p_objPrincipal, int p_intYear, out clsPopulationChange_VO[] p_objVOArr);
        long m_lngGetPopulationChange(IPrincipal p_objPrincipal, out clsPopulationChange_VO[] p_objVOArr);
        long m_lngGetPyramidTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetSickenTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetTownBaseInfo(IPrincipal p_objPrincipal, int p_intYear, out clsTownBaseInfo_VO[] p_objVOArr);
        long m_lngGetTownBaseInfo(IPrincipal p_objPrincipal, out clsTownBaseInfo_VO[] p_objVOArr);
        long m_lngInhabitantBookbuildingProgress(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst);
        long m_lngInhabitantBookbuildingStatistics(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst);
        long m_lngSavePopulationChange(IPrincipal p_objPrincipal, clsPopulationChange_VO[] p_objVOArr);
        long m_lngSaveTownBaseInfo(IPrincipal p_objPrincipal, clsTownBaseInfo_VO[] p_objVOArr);
        long m_lngUpdatePopulationChange(IPrincipal p_objPrincipal, clsPopulationChange_VO[] p_objVOArr);
        long m_lngUpdateTownBaseInfo(IPrincipal p_objPrincipal, clsTownBaseInfo_VO[] p_objVOArr);
    }
    /// <summary>
    /// clsCommunityDetailServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsCommunityDetailServ
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsCommunityDetailServ")]
    public interface Inf_clsCommunityDetailServ
    {
        long m_lngCalculateCommunityDetail(IPrincipal p_objPrincipal, out DataTable p_dataTable,string p_strCSCode);
        long m_lngCalculateCommunityDetail(IPrincipal p_objPrincipal, out int[] p_intCountArr, string p_strCSCode);
        long m_lngCalculateCommunityDetail(IPrincipal p_objPrincipal, string p_strYear, string p_strCSCode ,out DataTable p_dtbStatistics, long p_lngOldPeopleSet);
        long m_lngCalculateCommunityDetailSub(IPrincipal p_objPrincipal, out DataTable p_dataTable,string p_strCSCode);
        long m_lngDeleteCommunityDetail(IPrincipal p_objPrincipal, long p_lngSeqid);
        long m_lngGetTableCommunityDetail(IPrincipal p_objPrincipal, out DataTable p_dtCommunityDetail);
        long m_lngInsertCommunityDetail(IPrincipal p_objPrincipal, clsCommunityDetail_VO p_objVO,out long p_lngSeqid);
        long m_lngUpdateCommunityDetail(IPrincipal p_objPrincipal, clsCommunityDetail_VO p_objVO);
    }
    /// <summary>
    /// clsCommunityRecordServ 的服务契约(社区档案 t_cs_community)：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsCommunityRecordServ
    /// (no file held the interface; written from its callers in CommunityModule_HealthRecord)
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsCommunityRecordServ")]
    public interface Inf_clsCommunityRecordServ
    {
        long m_lngGetCommunityRecordByCode(IPrincipal p_objPrincipal, string p_strCode, out clsCommunityBaseInfo_VO p_objVO);
        long m_lngUpdateCommunityRecord(IPrincipal p_objPrincipal, clsCommunityBaseInfo_VO p_objVO);
        long m_lngGetCSFullNameByCSCode(string p_strCSCode, out string p_strCSFullName);
        long m_lngGetHisCommunityRecord(IPrincipal p_objPrincipal, out string[] p_strRecordArr);
    }
    /// <summary>
    /// clsComboBoxService 的服务契约(健康档案界面下拉框常用语, 按科室/界面/下拉框取)：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HealthRecordSVC.dll 中的 jalmeDor.CommunityModule_HealthRecordSVC.clsComboBoxService
    /// (no file held the interface; written from its caller clsDcl_ComboBoxDomain in CommunityModule_HealthRecord)
    /// </summary>
    [ComImport("CommunityModule_HealthRecordSVC.dll", "jalmeDor.CommunityModule_HealthRecordSVC.clsComboBoxService")]
    public interface Inf_clsComboBoxService
    {
        long m_lngGetAllItem(string p_strHjalririaID, IPrincipal p_objPrincipal, string p_strDeptID, string p_strTypeID, string p_strItemID, out jalmeDor.Base.ValueObject.clsComboBoxValue[] p_objValueArr);
        long m_lngAddItemToDB(string p_strHjalririaID, IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsComboBoxValue p_objValue);
        long m_lngModifyItem(string p_strHjalririaID, IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsComboBoxValue p_objOldValue, string p_strNewItemContent);
        long m_lngDeleteItem(string p_strHjalririaID, IPrincipal p_objPrincipal, jalmeDor.Base.ValueObject.clsComboBoxValue p_objValue);
    }
}
