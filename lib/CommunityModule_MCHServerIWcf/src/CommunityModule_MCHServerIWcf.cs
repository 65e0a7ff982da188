// 妇幼保健服务契约 (服务端: CommunityModule_MCHServer.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_MCHServerIWcf
{
    /// <summary>
    /// clsAppraiseServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsAppraiseServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsAppraiseServ")]
    public interface Inf_clsAppraiseServ
    {
        long m_lngGetAppraiseData(IPrincipal p_objPrincipal, int p_intMonthAge, int p_intSex, int p_intType, out clsAppraise_VO p_objAppraise);
    }

    /// <summary>
    /// clsChildDeathManageServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsChildDeathManageServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsChildDeathManageServ")]
    public interface Inf_clsChildDeathManageServ
    {
        long m_lngAddDeathRecord(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO);
        long m_lngAddDeathRecordCS(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO, out long p_lngSeqID);
        long m_lngDeleteDeathRecord(IPrincipal p_objPrincipal, string p_strInhabitantcode);
        long m_lngGetChildrenDeathInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildDeathManage_VO p_objVO);
        long m_lngGetDeathRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildDeathManage_VO p_objDeath_VO);
        long m_lngUpdateDeathRecord(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO);
        long m_lngUpdateDeathRecordCS(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO);
    }

    /// <summary>
    /// clsChildHealthCheckedServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsChildHealthCheckedServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsChildHealthCheckedServ")]
    public interface Inf_clsChildHealthCheckedServ
    {
        long m_lngDelChildBirthInfo(IPrincipal p_objPrivilege, long p_lngSeqId);
        long m_lngDelChildHealthLabCheck(IPrincipal p_objPrivilege, long p_lngSeqId);
        long m_lngDelChildHealthRecord(IPrincipal p_objPrivilege, long p_lngSeqId);
        long m_lngDelKinderChecked(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelValetuRecord(IPrincipal p_objPrincipal, long p_lngSeqid);
        long m_lngGetChildAppraise(IPrincipal p_objPrincipal, out DataTable p_dtChildAppraise);
        long m_lngGetChildBirthInfo(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsChildHealthBase_VO p_objRecord);
        long m_lngGetChildHealCheckDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strDateListArr);
        long m_lngGetChildHealCheckRecordByDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strChildHealCheckDate, out clsChildHealthChecked_VO p_objRecord);
        long m_lngGetChildHealthLabCheck(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsChildHealthLabCheck_VO[] p_objRecordArr);
        long m_lngGetChildHealthRecords(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsChildHealthChecked_VO[] p_objRecordArr);
        long m_lngGetChildHealthRecords_gb(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsChildHealthChecked_VO[] p_objRecordArr);
        long m_lngGetKinderChecked(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsChildKinderCheck_VO p_objRecord);
        long m_lngGetSpecifyInhabitant(IPrincipal p_objPrincipal, int p_intInhabitantType, string p_strCondition, out clsInhabitantBaseInfo_VO[] p_objRecordArr);
        long m_lngGetSpecifyInhabitant(IPrincipal p_objPrincipal, int p_intInhabitantType, string p_strCondition, int p_intByNameOrId, out clsInhabitantBaseInfo_VO[] p_objRecordArr);
        long m_lngGetSpecifyInhabitant(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord);
        long m_lngGetSpecifyInhabitant2(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsInhabitantBaseInfo_VO p_objRecord, out string p_strBloodtype);
        long m_lngGetValetuRecord(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsValetuChild_VO[] p_objRecordArr);
        long m_lngHaveValetuRecord(IPrincipal p_objPrincipal, string p_strInhabitantId, out bool p_blnResult);
        long m_lngInsertChildHealthLabCheck(IPrincipal p_objPrivilege, clsChildHealthLabCheck_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertChildHealthRecord(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertChildHealthRecord_gb(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertKinderChecked(IPrincipal p_objPrincipal, clsChildKinderCheck_VO p_objRecord, out long p_lngSeqid);
        long m_lngInsertValetuRecord(IPrincipal p_objPrincipal, clsValetuChild_VO p_objReocrd, out long p_lngSeqId);
        long m_lngSaveChildBirthInfo(IPrincipal p_objPrivilege, clsChildHealthBase_VO p_objRecord, out long p_lngSeqId);
        long m_lngUpateChildHealthRecord_gb(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord);
        long m_lngUpdateChildBirthInfo(IPrincipal p_objPrivilege, clsChildHealthBase_VO p_objRecord);
        long m_lngUpdateChildHealthLabCheck(IPrincipal p_objPrivilege, clsChildHealthLabCheck_VO p_objRecord);
        long m_lngUpdateChildHealthRecord(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord);
        long m_lngUpdateKinderChecked(IPrincipal p_objPrincipal, clsChildKinderCheck_VO p_objRecord);
        long m_lngUpdateValetuRecord(IPrincipal p_objPrincipal, clsValetuChild_VO p_objRecord);
        long m_mthGetNewbornHomeVisitRecord(IPrincipal p_objPrivilege, string p_strInhabitantID, ref clsNewbornHomeVisitRecord_VO[] p_objResultArr);
    }

    /// <summary>
    /// clsChildImmunityAssoServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsChildImmunityAssoServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsChildImmunityAssoServ")]
    public interface Inf_clsChildImmunityAssoServ
    {
        long m_lngGetTableChildInfoImmunityAssoMin(IPrincipal p_objPrincipal, ref DataTable p_dataTable);
        long m_lngGetTableInhabitantMin(IPrincipal p_objPrincipal, ref DataTable p_dataTable);
        long m_lngUpdateChildInfoImmunityAssoMin(IPrincipal p_objPrincipal, clsChildInfoImmunityAssoMin_VO p_objVO);
    }

    /// <summary>
    /// clsNewbornHomeVisitRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsNewbornHomeVisitRecordServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsNewbornHomeVisitRecordServ")]
    public interface Inf_clsNewbornHomeVisitRecordServ
    {
        long m_lngAddChildHealthCheckRecord(IPrincipal p_objPrincipal, clsChildHealthCheckRecordVO p_objRecord, out long p_lngSeqID);
        long m_lngAddChildrenBirthInfo(IPrincipal p_objPrincipal, clsChildBirthInformationVO p_objRecord, out long p_lngSeqID);
        long m_lngDeleteChildBirthInfo(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strInhabitantcode_chr);
        long m_lngDeleteChildHealthCheckRecord(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strInhabitantcode_chr);
        long m_lngDelNewbornHomeVisitRecord(IPrincipal p_objPrivilege, long p_lngSeqId);
        long m_lngGetChildHealthCheckRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildHealthCheckRecordVO[] p_objVOArr);
        long m_lngGetChildrenBirthInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildBirthInformationVO p_objVO);
        long m_lngGetNewBabyVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strDateListArr);
        long m_lngGetNewBabyVisitRecordByDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strNewBabyVisitDate, out clsNewbornHomeVisitRecord_VO p_objRecord);
        long m_lngGetNewbornHomeVisitRecord(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsNewbornHomeVisitRecord_VO[] p_objRecordArr);
        long m_lngInsertNewbornHomeVisitRecord(IPrincipal p_objPrivilege, clsNewbornHomeVisitRecord_VO p_objRecord, out long p_lngSeqId, clsInhabitantRecord_VO p_objFatherInhabitantVO, clsInhabitantRecord_VO p_objMotherInhabitantVO, bool blnFatherInfo, bool blnMotherInfo, bool blnParentsInfo, clsInhabitantRecord_VO p_objInhabitantRecord);
        long m_lngUpdateChildHealthCheckRecord(IPrincipal p_objPrincipal, clsChildHealthCheckRecordVO p_objRecord);
        long m_lngUpdateChildrenBirthInfo(IPrincipal p_objPrincipal, clsChildBirthInformationVO p_objRecord);
        long m_lngUpdateNewbornHomeVisitRecord(IPrincipal p_objPrivilege, clsNewbornHomeVisitRecord_VO p_objRecord, clsInhabitantRecord_VO p_objFatherInhabitantVO, clsInhabitantRecord_VO p_objMotherInhabitantVO, bool blnFatherInfo, bool blnMotherInfo, bool blnParentsInfo, clsInhabitantRecord_VO p_objInhabitantRecord);
    }

    /// <summary>
    /// clsPregnantManageNewServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsPregnantManageNewServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsPregnantManageNewServ")]
    public interface Inf_clsPregnantManageNewServ
    {
        long m_lngChangePregMainChecked(IPrincipal p_objPrincipal, long[] p_lngDelSeqIdArr, clsPregMainCheck_VO[] p_objUpdateArr, clsPregMainCheck_VO[] p_objInsertArr, out long[] p_lngInsSeqIdArr);
        long m_lngChangePregPrecedRecord(IPrincipal p_objPrincipal, clsCurPregInfo_VO p_objCurPregInfo, long[] p_lngDelSeqIdArr, clsPregHistory_VO[] p_objUpdateArr, clsPregHistory_VO[] p_objInsertArr, out long p_lngSeqId, out long[] p_lngInsertSeqIdArr);
        long m_lngDelConfinementCheckById(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelCurPregInfoById(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelParturitionCaseById(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelPregBodyCheckById(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelPregMainCheck(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelPregManageMain(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngGetConfinementCheck(IPrincipal p_objPrincipal, long p_lngMainSeqId, out DataTable p_dtResult);
        long m_lngGetCurPregInfo(IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsCurPregInfo_VO p_objRecord);
        long m_lngGetParturitionCase(IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsParturitionCase_VO p_objRecord);
        long m_lngGetPostPartum(IPrincipal p_objPrincipal, long p_lngMainSeqId, out DataTable p_dtPregRecord, out DataTable p_dtChildRecord, out clsPregPostPrartum42_VO p_objPreg42, out clsChildPostPrartum42_VO p_objChild42);
        long m_lngGetPregBodyCheckRecord(IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsPregBodyCheck_VO p_objRecord);
        long m_lngGetPregHistoryRecord(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtResult);
        long m_lngGetPregMainCheckRecord(IPrincipal p_objPrincipal, long p_lngMainSeqId, out DataTable p_dtResult);
        long m_lngGetPregManageMain(IPrincipal p_objPrincipal, string p_strInhabitantId, int p_intPregCount, out clsPregnantMain_VO p_objRecord, out DataTable p_dtbCheckRecord);
        long m_lngInsertConfinementCheck(IPrincipal p_objPrincipal, clsConfinementCheck_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertPregBodyCheckRecord(IPrincipal p_objPrincipal, clsPregBodyCheck_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertPregMainCheckRecord(IPrincipal p_objPrincipal, clsPregMainCheck_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertPregManageMain(IPrincipal p_objPrincipal, clsPregnantMain_VO p_objRecord, out long p_lngSeqId);
        long m_lngInserttParturitionCase(IPrincipal p_objPrincipal, clsParturitionCase_VO p_objRecord, out long p_lngSeqId);
        long m_lngSavePostPartum(IPrincipal p_objPrincipal, long[] p_lngPregDelArr, clsPregPostprartum_VO[] p_objPregUpdateArr, clsPregPostprartum_VO[] p_objPregInsertArr, long[] p_lngChildDelArr, clsChildPostPrartum_VO[] p_objChildUpdateArr, clsChildPostPrartum_VO[] p_objChildInsertArr, clsPregPostPrartum42_VO p_objPreg42Record, clsChildPostPrartum42_VO p_objChild42Record, int p_intPregOperType, int p_intChildOperType, out long[] p_lngPregArr, out long[] p_lngChildArr, ref long p_lngPreg42SeqId, ref long p_lngChild42SeqId);
        long m_lngUpdateConfinementCheck(IPrincipal p_objPrincipal, clsConfinementCheck_VO p_objRecord);
        long m_lngUpdateParturitionCase(IPrincipal p_objPrincipal, clsParturitionCase_VO p_objRecord);
        long m_lngUpdatePregBodyCheckRecord(IPrincipal p_objPrincipal, clsPregBodyCheck_VO p_objRecord);
        long m_lngUpdatePregMainCheckRecord(IPrincipal p_objPrincipal, clsPregMainCheck_VO p_objRecord);
        long m_lngUpdatePregManageMain(IPrincipal p_objPrincipal, clsPregnantMain_VO p_objRecord);
    }

    /// <summary>
    /// clsPregnantWomanManageServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsPregnantWomanManageServ")]
    public interface Inf_clsPregnantWomanManageServ
    {
        long m_lngAddBuiltCopiesRecord(IPrincipal p_objPrincipal, clsBuiltCopiesRecordVO p_objRecord, out long p_lngSeqID);
        long m_lngAddDeliveryRecord(IPrincipal p_objPrincipal, clsDeliveryRecordVO p_objRecord, out long p_lngSeqID);
        long m_lngAddPostpartumFollowUpCard(IPrincipal p_objPrincipal, clsPostpartumFollowUpCardVO p_objRecord, out long p_lngSeqID);
        long m_lngAddPrenatalHealth(IPrincipal p_objPrincipal, clsPrenatalHealthVO p_objRecord, out long p_lngSeqID);
        long m_lngDelAnomalysituation(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelAntepartumCheck(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelBaby(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngDeleteAgainInterviewRecord(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID);
        long m_lngDeleteBuiltCopiesRecord(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDeleteDeliveryRecord(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDeleteFirstInterviewRecord(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID);
        long m_lngDeletePostpartum42InterviewRecordGB(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID);
        long m_lngDeletePostpartumFollowUpCard(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDeletePostpartumInterviewRecordGB(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID);
        long m_lngDeletePrenatalHealth(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelFstVitDocRecord(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteUserID);
        long m_lngDelHighrisk_revisit(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelHighriskcase(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelNeonatalInterview(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelParturitionRecord(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelPostpartum42day_lywm(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelPostpartum42day_neonatal(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelPostpartumInterview(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteUserID);
        long m_lngDelPostpartumInterview(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDelPostpartumInterview42(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteUserID);
        long m_lngDelPregnancyHistory(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID);
        long m_lngGetAgainInterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr);
        long m_lngGetAgainInterviewRecord(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr);
        long m_lngGetAgainInterviewRecordByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsAgainInterviewRecord_VO p_objVO);
        long m_lngGetAgainInterviewRecordSB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr);
        long m_lngGetBabySeqNumber(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregnancySeq, out int[] p_intBabyNoArr);
        long m_lngGetBeforeBirthCheckIDByPregnancyNo(IPrincipal p_objPrincipal, string p_strInhabitantID, int p_intPregnancyNo, out int p_intSEQID);
        long m_lngGetBuiltCopiesRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsBuiltCopiesRecordVO[] p_objVOArr);
        long m_lngGetDeliveryRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregCount, out clsDeliveryRecordVO p_objVOArr);
        long m_lngGetExmanition(IPrincipal p_objPrincipal, int p_intFSTSeqId, out clsMedicalExaminationVO p_objExaminationVO);
        long m_lngGetFirstCheckedRecord(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPagNun, out clsFstvitdoccheck_VO p_objRecord);
        long m_lngGetFirstInterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr);
        long m_lngGetFirstInterviewRecord(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO);
        long m_lngGetFirstInterviewRecordByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsFirstInterviewRecord_VO p_objVO);
        long m_lngGetFirstInterviewRecordSB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO);
        long m_lngGetInhabitantByCheckNum(IPrincipal p_objPrincipal, string p_strCheckedNum, out clsInhabitantBaseInfo_VO[] p_objRecordArr);
        long m_lngGetPostpartum42InterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr);
        long m_lngGetPostpartum42InterviewRecordGB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterview42GB_VO p_objVO);
        long m_lngGetPostpartum42InterviewRecordGBByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsPostpartuminterview42GB_VO p_objVO);
        long m_lngGetPostpartumFollowUpCard(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregCount, out clsPostpartumFollowUpCardVO[] p_objVOArr);
        long m_lngGetPostpartumInterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr);
        long m_lngGetPostpartumInterviewRecordGB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterviewGB_VO[] p_objVOArr);
        long m_lngGetPostpartumInterviewRecordGBByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsPostpartuminterviewGB_VO p_objVO);
        long m_lngGetPostpartumInterviewRecordSB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterviewGB_VO[] p_objVOArr);
        long m_lngGetPregnancyNo(IPrincipal p_objPrincipal, string p_strCheckedNum, string p_strInhabitantId, out int p_intPregnancyNo);
        long m_lngGetPrenatalHealth(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregCount, out clsPrenatalHealthVO[] p_objVOArr);
        long m_lngGetSequence(out long p_lngSeq);
        long m_lngGetWomanHealCarePregnancyNo(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strPregnancyNoArr);
        long m_lngInsert42WomenView(clsPostpartuminterview42_VO p_objVO);
        long m_lngInsert42WomenView(IPrincipal p_objPrincipal, out int p_intSeqid, cls42WomenView p_objDeclareVO);
        long m_lngInsertAgainInterviewRecord(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord, out long p_lngSeqID);
        long m_lngInsertAgainInterviewRecordSB(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord, out long p_lngSeqID);
        long m_lngInsertAnomaly(IPrincipal p_objPrincipal, out int p_intSeqid, clsAnomalyVo p_objDeclareVO);
        long m_lngInsertBaby(IPrincipal p_objPrincipal, clsNeonatalstate_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngInsertBabyView(IPrincipal p_objPrincipal, out int p_intSeqid, clsBabyViewVo p_objDeclareVO);
        long m_lngInsertcls42BabyView(IPrincipal p_objPrincipal, out int p_intSeqid, cls42BabyView p_objDeclareVO);
        long m_lngInsertExmanition(IPrincipal p_objPrincipal, clsMedicalExaminationVO p_objExaminationVO);
        long m_lngInsertFirstHighDanger(IPrincipal p_objPrincipal, out int p_intSeqid, clsFirstHighDangerVo p_objDeclareVO);
        long m_lngInsertFirstInterviewRecord(IPrincipal p_objPrincipal, clsFirstInterviewRecord_VO p_objRecord, out long p_lngSeqID);
        long m_lngInsertFirstInterviewRecord_SB(IPrincipal p_objPrincipal, clsFirstInterviewRecord_VO p_objRecord, out long p_lngSeqID);
        long m_lngInsertFutherHighDanger(IPrincipal p_objPrincipal, out int p_intSeqid, clsHighDangerVo p_objDeclareVO);
        long m_lngPreWomFolUpPrompt(IPrincipal p_objPrincipal, out DataTable p_2To5PreFolUp, out DataTable p_PosFolUp, out DataTable p_dtPos42FolUp);
        long m_lngUpdate42BabyView(IPrincipal p_objPrincipal, cls42BabyView p_objDeclareVO);
        long m_lngUpdate42WomenView(clsPostpartuminterview42_VO p_objVO);
        long m_lngUpdate42WomenView(IPrincipal p_objPrincipal, cls42WomenView p_objDeclareVO);
        long m_lngUpdateAgainInterviewRecord(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord);
        long m_lngUpdateAgainInterviewRecordSB(IPrincipal p_objPrincipal, clsAgainInterviewRecord_VO p_objRecord);
        long m_lngUpdateAnomaly(IPrincipal p_objPrincipal, clsAnomalyVo p_objDeclareVO);
        long m_lngUpdateAntepartumcheck(clsAntepartumcheck_VO p_objVO);
        long m_lngUpdateBaby(IPrincipal p_objPrincipal, clsNeonatalstate_VO[] p_objRecordArr);
        long m_lngUpdateBabyView(IPrincipal p_objPrincipal, clsBabyViewVo p_objDeclareVO);
        long m_lngUpdateBuiltCopiesRecord(IPrincipal p_objPrincipal, clsBuiltCopiesRecordVO p_objRecord);
        long m_lngUpdateDeliveryRecord(IPrincipal p_objPrincipal, clsDeliveryRecordVO p_objRecord);
        long m_lngUpdateExmanition(IPrincipal p_objPrincipal, clsMedicalExaminationVO p_objExaminationVO);
        long m_lngUpdateFirstHighDanger(IPrincipal p_objPrincipal, clsFirstHighDangerVo p_objDeclareVO);
        long m_lngUpdateFirstInterviewRecord(IPrincipal p_objPrincipal, clsFirstInterviewRecord_VO p_objRecord);
        long m_lngUpdateFirstInterviewRecordSB(IPrincipal p_objPrincipal, clsFirstInterviewRecord_VO p_objRecord);
        long m_lngUpdateFutherHighDanger(IPrincipal p_objPrincipal, clsHighDangerVo p_objDeclareVO);
        long m_lngUpdatePostpartum42InterviewRecordGB(IPrincipal p_objPrincipal, clsPostpartuminterview42GB_VO p_objRecord);
        long m_lngUpdatePostpartumFollowUpCard(IPrincipal p_objPrincipal, clsPostpartumFollowUpCardVO p_objRecord);
        long m_lngUpdatePostpartuminterview(clsPostpartuminterview_VO p_objVO);
        long m_lngUpdatePostpartumInterviewRecordGB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord);
        long m_lngUpdatePostpartumInterviewRecordSB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord);
        long lngGetPregnancynoGB(ref DataTable p_dtResult, string p_strInhabitantCode);
        long lngInsertPostpartuminterviewGB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord, out long p_lngSeqID);
        long lngInsertPostpartuminterviewSB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord, out long p_lngSeqID);
        long lngInsertPostpartum42InterviewGB(IPrincipal p_objPrincipal, clsPostpartuminterview42GB_VO p_objRecord, out long p_lngSeqID);
        long m_lngUpdatePregnancyhistory(clsPregnancyhistory_VO p_objRecord);
        long m_lngUpdatePrenatalHealth(IPrincipal p_objPrincipal, clsPrenatalHealthVO p_objRecord);
        long m_mth42BabyView(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT);
        long m_mthAnomalyDgv(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT);
        long m_mthGetNewBaby(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT);
        long m_mthHighDangerDgv(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT);
        long m_mthInit42WomenViewAfterSelect(IPrincipal p_objPrincipal, string p_strInhabitantID, int p_intID, out cls42WomenView objExamineInfoVo);
        long m_mthInitBabyDgv(IPrincipal p_objPrincipal, string p_strID, int p_intID, out DataTable p_objDT);
        long m_mthInitHighDangerAfterSelect(IPrincipal p_objPrincipal, string p_strInhabitantID, int p_intID, out clsFirstHighDangerVo objExamineInfoVo);
    }

    /// <summary>
    /// clsQueryServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsQueryServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsQueryServ")]
    public interface Inf_clsQueryServ
    {
        long m_lngGetAllNeonatus(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetMaternalRecord_GB(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetNeonateRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetUndetectedDueRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngOrderTestQuery(IPrincipal p_objPrincipal, string p_strCheckAge, int p_intBeginAge, int p_intEndAge, string p_strLastTimeCheckAge, out DataTable p_dtResult);
    }

    /// <summary>
    /// clsWomenHealthServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_MCHServer.dll 中的 jalmeDor.CommunityModule_MCHServer.clsWomenHealthServ
    /// </summary>
    [ComImport("CommunityModule_MCHServer.dll", "jalmeDor.CommunityModule_MCHServer.clsWomenHealthServ")]
    public interface Inf_clsWomenHealthServ
    {
        long m_lngDelFutherCheckedBySingle(IPrincipal p_objPrincipal, int p_objSeqId);
        long m_lngDelWomenBase(IPrincipal p_objPrincipal, int p_objSeqID);
        long m_lngDelWomenCure(IPrincipal p_objPrincipal, int p_objSeqID);
        long m_lngDelWomenExamine(IPrincipal p_objPrincipal, int p_objSeqID);
        long m_lngDelWomenFutherChecked(IPrincipal p_objPrincipal, int p_objSeqID);
        long m_lngDelWomenHealth(IPrincipal p_objPrincipal, int p_objSeqID);
        long m_lngDelWomenSingle(IPrincipal p_objPrincipal, int p_objSeqID);
        long m_lngFutherSingleSick(IPrincipal p_objPrincipal, clsFURTHERCHECK_VO p_objSingleVo);
        long m_lngGetInhabitantDeathInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsInhabitantdieProveVO[] p_objVO);
        long m_lngGetInhabitantDieInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsInhabitantdieProveVO p_objVO);
        long m_lngInserGynecologistInfo(IPrincipal p_objPrincipal, out int m_intCure, clsGynecologistInfo_VO p_objGynecologistVO);
        long m_lngInsertHealthDeclare(IPrincipal p_objPrincipal, out int m_intHealth, clsHealthDeclare_VO p_objDeclareVO);
        long m_lngInsertInhabitantdieProve(IPrincipal p_objPrincipal, out int p_strRecordID, clsInhabitantdieProveVO p_objRecord);
        long m_lngInsertWomenExamineInfo(IPrincipal p_objPrincipal, out long p_lngSeqId, clsWomanExamineInfo_VO p_objRecord);
        long m_lngInsertWomenHelthBaseInfo(IPrincipal p_objPrincipal, out int m_intBase, clsWomenHealthBaseInfo_VO p_objWomenBaseInfoVo);
        long m_lngModifyWomenBase(IPrincipal p_objPrincipal, clsWomenHealthBaseInfo_VO p_objRecord);
        long m_lngModifyWomenCure(IPrincipal p_objPrincipal, clsGynecologistInfo_VO p_objRecord);
        long m_lngModifyWomenExamine(IPrincipal p_objPrincipal, clsWomanExamineInfo_VO p_objRecord);
        long m_lngModifyWomenFutherChecked(IPrincipal p_objPrincipal, clsFURTHERCHECK_VO p_objRecord);
        long m_lngModifyWomenHealth(IPrincipal p_objPrincipal, clsHealthDeclare_VO p_objRecord);
        long m_lngModifyWomenSingle(IPrincipal p_objPrincipal, clsSINGLETRAILKNUD_VO p_objRecord);
        long m_lngSelectBaseInfo(IPrincipal p_objPrincipal, string p_strInhabitantID, ref DataTable p_objDtResult);
        long m_lngSelectCureInfo(IPrincipal p_objPrincipal, string p_strInhabitantID, out DataTable p_objDT);
        long m_lngSelectHealth(IPrincipal p_objPrincipal, string p_strInhabitantID, out DataTable p_objDT);
        long m_lngSelectWomenExamineInfo(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsWomanExamineInfo_VO[] p_objRecordArr);
        long m_lngSingleSick(IPrincipal p_objPrincipal, out int m_intSingle, clsSINGLETRAILKNUD_VO p_objSingleVo);
        long m_lngUpdateInhabitantdieProve(IPrincipal p_objPrincipal, clsInhabitantdieProveVO p_objRecord);
        long m_mthSelectFutherHealth(IPrincipal p_objPrincipal, string p_strID, out DataTable p_objDT);
        long m_mthSelectSingleSick(IPrincipal p_objPrincipal, string p_strInhabitantID, out DataTable p_objDT);
    }
}
