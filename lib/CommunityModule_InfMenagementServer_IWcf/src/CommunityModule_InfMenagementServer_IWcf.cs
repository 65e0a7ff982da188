// 传染病管理服务契约 (服务端: CommunityModule_InfMenagementServer.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_InfMenagementServer_IWcf
{
    /// <summary>
    /// clsDoubtMeaslesResearchServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsDoubtMeaslesResearchServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsDoubtMeaslesResearchServ")]
    public interface Inf_clsDoubtMeaslesResearchServ
    {
        long m_lngSaveDoubtRecords(IPrincipal p_objPrincipal, clsDoubtMeaslesResearch_VO p_objDoubt, out long p_lngSeqID, string p_strHjalririaid);
        long m_lngSelectDoubtRecordByIdAndDate(IPrincipal p_objPrincipal, int p_intStatus, string p_strPatientID, DateTime p_datRecordDate, out clsDoubtMeaslesResearch_VO p_objDoubtVo, string p_strHjalririaid);
        long m_lngUpdateDoubtRecords(IPrincipal p_objPrincipal, clsDoubtMeaslesResearch_VO p_objDoubt, string p_strHjalririaid);
    }

    /// <summary>
    /// clsInfectionManageServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsInfectionManageServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsInfectionManageServ")]
    public interface Inf_clsInfectionManageServ
    {
        long m_lngChearchDoubtRecord(IPrincipal p_objPrincipal, string p_strDocId, long[] p_lngNotSeqIDArr, out long[] p_lngSeqIdArr, string p_strHjalririaid);
        long m_lngCorrectReport(IPrincipal p_objPrincipal, long p_lngCorrectSeqId, string p_strCorrectDate, long p_lngSeqid, string p_strHosipitalid);
        long m_lngCorrectReport(IPrincipal p_objPrincipal, long p_lngCorrectSeqId, string p_strCorrectDate, string p_strPatientId, string p_strRecordDate, string p_strHjalririaid);
        long m_lngDeleteListConfig(IPrincipal p_objPri, clsInfectionConfig_VO[] p_ArrlyVo, string p_strHjalririaid);
        long m_lngDelInsertInfectionICDCode(IPrincipal p_obPrincipal, long[] p_lngSeqIdArr, string p_strHjalririaid);
        long m_lngGetAllDiseaseTypeAndICD(IPrincipal p_objPrincipal, long[] p_lngTypeArr, out clsInfectionICD_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetDiseaseTypeAndICD(IPrincipal p_objPrincipal, string p_strPatientID, string[] p_strICDArr, long[] p_lngSeqIDArr, out clsInfectionICD_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetDiseaseTypeAndICD(IPrincipal p_objPrincipal, string p_strPatientID, long[] p_lngTypeArr, long[] p_lngSeqIDArr, out clsInfectionICD_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetDoubtRecord(IPrincipal p_objPrincipal, string p_strPatientId, long p_lngInfectionType, out clsInfectionRecord_VO p_objRecord, string p_strHjalririaid);
        long m_lngGetDoubtRecordByArr(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr, out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetHadReportedInfection(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngInfectionIdArr, out DateTime[] p_dtReportDateArr, out string[] p_strReportDoctorArr, string p_strHjalririaid);
        long m_lngGetICDCode(IPrincipal p_objPrincipal, string condition, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngGetInfectionByIdAndDat(IPrincipal p_objPrincipal, string p_strPatientId, string p_strRecordDat, int p_intStatus, out clsInfectionRecord_VO p_objRecord, string p_strHjalririaid);
        long m_lngGetInfectionICDCode(IPrincipal p_objPrincipal, string p_strDiseaseType, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngGetInfectionPatientInfo(IPrincipal p_objPrincipal, string p_strPatientId, out clsInfectPatientInfo_VO p_objRecord, string strHjalririaid);
        long m_lngGetInfectionRecord(IPrincipal p_objPrincipal, out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetInfectionRecordByDat(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strDeptID, string p_strEmployeeID, string p_strPatientName, string p_strAddress, int[] p_iAgeArr, out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetInfectionRecordsByEmployeeId(IPrincipal p_objPrincipal, string p_strEmployeeId, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaid);
        long m_lngGetTempPatientId(IPrincipal p_objPrincipal, out string p_strTempPatientId, string p_strHjalririaid);
        long m_lngGetUnReportInfection(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngGetUnReportInfection(IPrincipal p_objPrincipal, string p_strDoctorID, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngInsertInfecConfig(IPrincipal p_objPrincipal, clsInfectionConfig_VO[] p_ArrRecordVo, string p_strHjalririaid);
        long m_lngInsertInfectionICDCode(IPrincipal p_objPrincipal, clsInfectionICD_VO[] p_objRecordArr, out long[] p_lngSeqIdArr, string p_strHjalririaid);
        long m_lngQueryHasReportRecord(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngInfectionIdArr, out clsInfectionMin_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngQueryHasUnReportRecord(IPrincipal p_objPrincipal, string p_strEmpID, out int[] p_intRecordCountArr, string p_strHjalririaid);
        long m_lngSelectInfecConfig(IPrincipal p_objPrincipal, int p_strID, out clsInfectionConfig_VO[] p_objResult, string p_strHjalririaid);
        long m_lngUpdateInfecConfig(IPrincipal p_objPrincipal, clsInfectionConfig_VO[] p_ArrUpdVo, string p_strHjalririaid);
    }

    /// <summary>
    /// clsInfectionRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsInfectionRecordServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsInfectionRecordServ")]
    public interface Inf_clsInfectionRecordServ
    {
        long m_lngAuditingReport(IPrincipal p_objPrincipal, out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngCurrentReport(IPrincipal objPrincipal, long p_lngSeqId, long p_lngNeedCurrentId, string p_strHjalririaid);
        long m_lngDelAdditionRecords(IPrincipal p_objPrincipal, clsInfectionConfig_VO[] p_objConfigArr, string p_strPatientId, string p_strRecordDate, int p_intStatus, string p_strHjalririaid);
        long m_lngDelInfectionAlias(IPrincipal p_objPrincipal, clsInfectionAlias_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngDelInfectionRecords(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr, string p_strHjalririaid);
        long m_lngGetFirstRecordDate(IPrincipal p_objPrincipal, string p_strPatientId, int p_intInfectionType, out DateTime p_dtFirstRecordDate, string p_strHjalririaid);
        long m_lngGetInfectionAlias(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngGetInfectionAlias(IPrincipal p_objPrincipal, long[] p_lngInfectionIDArr, out clsInfectionAlias_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngGetInfectionConfig(IPrincipal p_objPrincipal, int p_intInfectionId, out clsInfectionConfig_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngSaveCommitID(IPrincipal p_objPrincipal, long p_lngPreSeqId, long p_lngBacSeqId, string p_strHjalririaid);
        long m_lngSaveInfectionAlias(IPrincipal p_objPrincipal, clsInfectionAlias_VO[] p_objRecordArr, string p_strHjalririaid);
        long m_lngSaveNotInfectionRecord(IPrincipal p_objPrincipal, clsNotInfection_VO p_objNotInfectionVO, string p_strHjalririaid);
        long m_lngSaveReport(IPrincipal objPrincipal, clsInfectionRecord_VO p_objRecord, out long p_lngSeqId, string p_strHjalririaid);
        long m_lngUpdateCommitID(IPrincipal p_objPrincipal, long p_lngPreSeqId, long p_lngBacSeqId, string p_strHjalririaid, int Type = 1);
        long m_lngUpdateReport(IPrincipal p_objPrincipal, clsInfectionRecord_VO p_objclsInfectRecord, string p_strHjalririaid);
    }

    /// <summary>
    /// clsInfectionReportServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsInfectionReportServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsInfectionReportServ")]
    public interface Inf_clsInfectionReportServ
    {
        long m_lngGetTotalMan(IPrincipal p_objPrincipal, out int p_iTotalMan, string p_strHjalririaid);
        long m_lngStaticReportByAddress(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngStaticReportByAge(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngStaticReportByMonty(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngStaticReportByStruct(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out DataTable p_dtResult, string p_strHjalririaid);
    }

    /// <summary>
    /// clsLockjawServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsLockjawServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsLockjawServ")]
    public interface Inf_clsLockjawServ
    {
        long m_lngGetEmplyee(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaid);
        long m_lngGetStdVoByPatientIdAndRecordDate(IPrincipal objIprincipal, int p_intStatus, string p_strPatientID, DateTime p_datRecordDate, out clsLockjaw_VO p_objLockjawVO, string p_strHjalririaid);
        long m_lngSaveReport(IPrincipal objPrincipal, clsLockjaw_VO p_objRecord, out long p_lngSeqId, string p_strHjalririaid);
        long m_lngUpdateJawRecords(IPrincipal p_objPrincipal, clsLockjaw_VO p_objRecord, string p_strHjalririaid);
    }

    /// <summary>
    /// clsSTDRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsSTDRecordServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsSTDRecordServ")]
    public interface Inf_clsSTDRecordServ
    {
        long m_lngGetStdVoByPatientIdAndRecordDate(IPrincipal objIprincipal, int p_intStatus, string p_strPatientID, DateTime p_datRecordDate, out clsSTDRecord_VO p_objSTDVO, string p_strHjalririaid);
        long m_lngSaveSTDRecords(IPrincipal p_objPrincipal, clsSTDRecord_VO p_objSTDVO, out long p_lngSeqID, string p_strHjalririaid);
        long m_lngUpdateSTDRecords(IPrincipal p_objPrincipal, clsSTDRecord_VO p_objSTDVO, string p_strHjalririaid);
    }

    /// <summary>
    /// clsVirusHepatitisRecordServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsVirusHepatitisRecordServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsVirusHepatitisRecordServ")]
    public interface Inf_clsVirusHepatitisRecordServ
    {
        long m_lngSaveVirusRepord(IPrincipal p_objPrincipal, clsVirusHepatitisRecord_VO p_objVirusHepaRecord, out long p_lngSeqid, string p_strHjalririaid);
        long m_lngSelectVirusReport(IPrincipal p_objPrincipal, string p_strPatientID, DateTime p_datRecordTime, int p_intStatus, out clsVirusHepatitisRecord_VO p_objVirusHepaRecord, string p_strHjalririaid);
        long m_lngUpdateVirusRepord(IPrincipal p_objPrincipal, clsVirusHepatitisRecord_VO p_objVirusHepaRecord, string p_strHjalririaid);
    }

    /// <summary>
    /// clsVirusHepatitisResearchServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_InfMenagementServer.dll 中的 jalmeDor.CommunityModule_InfMenagementServer.clsVirusHepatitisResearchServ
    /// </summary>
    [ComImport("CommunityModule_InfMenagementServer.dll", "jalmeDor.CommunityModule_InfMenagementServer.clsVirusHepatitisResearchServ")]
    public interface Inf_clsVirusHepatitisResearchServ
    {
        long m_lngGetResearchVoByPatientRecordDate(IPrincipal p_objPrincipal, string p_strPatientID, DateTime p_datRecordDate, int p_intStatus, out clsVirusHepatitisResearch_VO p_objResearchVo, string p_strHjalririaid);
        long m_lngSaveVirusHepatitisResearch(IPrincipal p_objPrincipal, clsVirusHepatitisResearch_VO p_objVirusReserachVO, out long p_lngSeqid, string p_strHjalririaid);
        long m_lngUpdateVirusHepatitisResearch(IPrincipal p_objPrincipal, clsVirusHepatitisResearch_VO p_objVirusReserachVO, string p_strHjalririaid);
    }
}
