// 慢病管理服务契约 (服务端: 065 CommunityModule_ChronicDiseasesServer.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_ChronicDiseasesServer_IWcf
{
    /// <summary>
    /// clsChrInBasServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsChrInBasServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsChrInBasServ")]
    public interface Inf_clsChrInBasServ
    {
        bool m_blnIsExistGXY_TNB(IPrincipal p_objPrincipal, string p_strInhabitantcode, string strCondition);
        long m_lngAddGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out long p_lngSeqid);
        Int64 m_lngAddGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out Int64 p_lngSeqid);
        long m_lngAddNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug,out long p_lngSeqid);
        Int64 m_lngAddTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out Int64 p_lngSeqid);
        long m_lngAddZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug, out long p_lngSeqid);
        long m_lngDelAppraiseEffect(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelCRBRSRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelChnoriceSoapByMain(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelChnoricesoap(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelChroniceMain(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelChroniceSyndrome(IPrincipal p_objPrincipal, long[] p_lngSeqIDArr);
        long m_lngDelGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal,long p_lngSeqID);
        Int64 m_lngDelGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, Int64 p_lngSeqID);
        long m_lngDelNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID);
        Int64 m_lngDelTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, Int64 p_lngSeqID);
        long m_lngDelZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID);
        long m_lngDeleteGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_strSeqID);
        long m_lngDeleteGXYVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID);
        long m_lngDeleteNCZVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID);
        long m_lngDeleteTNBVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID);
        long m_lngDeleteZLVisitRecord(IPrincipal p_objPrincipal, long p_strSeqID);
        Int64 m_lngGetAllGXYVisitRecordDrug(IPrincipal p_objPrincipal, String p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr);
        Int64 m_lngGetAllTNBVisitRecordDrug(IPrincipal p_objPrincipal, String p_strINHABITANTCODE_CHR, out clsVisitRecordDrugVO[] p_objVisitRecordDrugVOArr);
        long m_lngGetAppraiseEffect(IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsEffectAppraise_VO[] p_objRecordArr);
        long m_lngGetAppraiseEffect(IPrincipal p_objPrincipal,string p_strInhabitantId, out clsEffectAppraise_VO[] p_objRecordArr);
        long m_lngGetCRBRSRecords(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, out jalmeDor.CommunitySystemVO.clsCRBRS_VO[] p_objRecordArr);
        long m_lngGetCheckUprecord(IPrincipal p_objPrincipal, string p_strInhabitantcode, string p_strYear, out clsCheckUpRecord_VO p_objVO);
        long m_lngGetChnoriceSoap(IPrincipal p_objPrincipal, string p_strInhabitant, out DataTable p_dtResult);
        long m_lngGetChroniceMain(IPrincipal p_objPrincipal, string p_strInhabitant, out clsChroniceMain_VO[] p_objRecordArr);
        long m_lngGetChroniceReportDate(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngChronicId, out string[] p_strRecordDat);
        long m_lngGetChroniceSyndrome(IPrincipal p_objPrincipal, string p_strInhabitant, out clsChroniceSyndromeVO[] p_objChroniceSyndromeArr);
        long m_lngGetChroniceSyndrome(IPrincipal p_objPrincipal, string p_strInhabitant, out DataTable p_dtbResult);
        long m_lngGetClinicalSoap(IPrincipal p_objPrincipal, string p_strPatientID, string p_strRecordDat, out DataTable p_dtResult);
        long m_lngGetGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantID, out clsGXBVisitRecordVO[] p_objResultArr);
        long m_lngGetGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode,string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);
        long m_lngGetGXYDueSFRecord(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, out DataTable p_dtResult);
        long m_lngGetGXYFollowUpRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetGXYVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal,string p_strInhabitantID, out jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO[] p_objRecordArr);
        long m_lngGetGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref jalmeDor.CommunitySystemVO.clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);
        long m_lngGetInhBaseInfo(IPrincipal p_objPrincipal, string p_strInhabitantId, out clsChrInBasInfo p_objRecord);
        long m_lngGetInhBaseInfo(IPrincipal p_objPrincipal, string p_strIdOrName, out clsChrInBasInfo[] p_objResultArr);
        long m_lngGetInhBaseInfoArr(IPrincipal p_objPrincipal, string p_strName, out clsChrInBasInfo[] p_objResultArr);
        long m_lngGetInhBaseInfoByID(IPrincipal p_objPrincipal, string p_strPatientId, out clsChrInBasInfo p_objRecord);
        Int64 m_lngGetMZEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsVisitRecordDrugVO[] p_objMZEidtDrugArr,string p_strType);
        long m_lngGetNCZVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsNCZVisitRecordVO[] p_objResultArr);
        long m_lngGetNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);
        long m_lngGetSpecialResult(IPrincipal p_objPrivilege, string p_strInhabitantId, string p_strCheckItemId, string p_strStartDat_dat, string p_strEndDate_dat, out DataTable p_dtResult);
        long m_lngGetSpecialResult(IPrincipal p_objPrincipal, string p_strInhabitantId, string[] p_strCheckItemIdArr, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult);
        long m_lngGetTNBDueSFRecord(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, out DataTable p_dtResult);
        long m_lngGetTNBFollowUpRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetTNBVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsTNBVisitRecordVO[] p_objResultArr);
        Int64 m_lngGetTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);
        long m_lngGetZLVisitRecord(IPrincipal p_objPrincipal,string p_strInhabitantID, out clsZLVisitRecordVO[] p_objResultArr);
        long m_lngGetZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDrugSeqID, ref clsVisitRecordDrugVO[] p_objVisitRecordEidtDrugArr);
        long m_lngGetchnoricesoap(IPrincipal p_objPrincipal, long p_lngChroniceId, out DataTable p_dtResult);
        long m_lngInsertCRBRSRecord(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCRBRS_VO p_objRecord,out long p_lngSeqId);
        long m_lngInsertGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsGXBVisitRecordVO p_objRecord, out long p_lngMainSeqId);
        long m_lngInsertGXYVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO m_objTemp, out long p_lngMainSeqId);
        long m_lngInsertNCZVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord, out long p_lngMainSeqId);
        long m_lngInsertTNBVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsTNBVisitRecordVO p_objRecord, out long p_lngMainSeqId);
        long m_lngInsertZLVisitRecord(IPrincipal p_objPrincipal,clsZLVisitRecordVO p_objRecord, out long p_lngMainSeqId);
        long m_lngSaveAppraiseEffect(IPrincipal p_objPrincipal, clsEffectAppraise_VO p_objRecord, out long p_lngSeqId);
        long m_lngSaveChnoricesoap(IPrincipal p_objPrincipal, clsChnoriceSOAP_VO p_objRecord, out long p_lngSeqId);
        long m_lngSaveChroniceMain(IPrincipal p_objPrincipal, clsChroniceMain_VO p_objRecord, out long p_lngSeqId);
        long m_lngSaveChroniceSyndrome(IPrincipal p_objPrincipal, clsChroniceSyndromeVO[] p_objChroniceSyndromeArr, out long[] p_lngSeqIdArr);
        long m_lngUpdateAppraiseEffect(IPrincipal p_objPrincipal, clsEffectAppraise_VO p_objRecord);
        long m_lngUpdateCRBRSRecord(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCRBRS_VO p_objRecord);
        long m_lngUpdateChnoricesoap(IPrincipal p_objPrincipal, clsChnoriceSOAP_VO p_objRecord);
        long m_lngUpdateChroniceMain(IPrincipal p_objPrincipal, clsChroniceMain_VO p_objRecord);
        long m_lngUpdateChroniceSyndrome(IPrincipal p_objPrincipal, clsChroniceSyndromeVO[] p_objChroniceSyndromeArr);
        long m_lngUpdateGXBVisitRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsGXBVisitRecordVO p_objRecord);
        long m_lngUpdateGXBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord);
        long m_lngUpdateGXYVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsGXYVisitRecordVO p_objUpdateGXYVO);
        Int64 m_lngUpdateGXYVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord);
        long m_lngUpdateNCZVisitRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsNCZVisitRecordVO p_objRecord);
        long m_lngUpdateNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord);
        long m_lngUpdateTNBVisitRecord(IPrincipal p_objPrincipal,clsTNBVisitRecordVO p_objRecord);
        Int64 m_lngUpdateTNBVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord);
        long m_lngUpdateZLVisitRecord(IPrincipal p_objPrincipal, clsZLVisitRecordVO p_objRecord);
        long m_lngUpdateZLVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord);
        long m_lngXTContRateQuery(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngXYContRateQuery(IPrincipal p_objPrincipal, out DataTable p_dtResult);
    }
    /// <summary>
    /// clsHighBloodServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsHighBloodServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsHighBloodServ")]
    public interface Inf_clsHighBloodServ
    {
        long m_lngGetHBEffecteValuate(IPrincipal p_objPrincipal, string p_strId, out clsHBEffecteValuate_VO[] p_objResultArr);
        long m_lngGetHBMainRecord(IPrincipal p_objPrincipal, string p_strId, out clsHBMainRecord_VO p_objResult);
        long m_lngGetHBRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
        long m_lngGetHBRecordFlow(IPrincipal p_objPrincipal, string p_strId, out DataTable p_dtResult);
        long m_lngGetHBRecordSOAP(IPrincipal p_objPrincipal, string p_strId, int p_intMainquestion, out DataTable p_dtResult);
        long m_lngHBDelRecord(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat);
        long m_lngHBDelRecordEffecteValuate(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat);
        long m_lngHBDelRecordFlow(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat);
        long m_lngHBDelRecordSOAP(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat);
        long m_lngHBInsertEffecteValuate(IPrincipal p_objPrincipal, clsHBEffecteValuate_VO p_objRecord);
        long m_lngHBInsertFlowRecord(IPrincipal p_objPrincipal, clsHBRecordFlow_VO p_objRecord);
        long m_lngHBInsertRecord(IPrincipal p_objPrincipal, clsHBMainRecord_VO p_objRecord);
        long m_lngHBInsertSOAP(IPrincipal p_objPrincipal, clsHBRecordSOAP_VO p_objRecord);
        long m_lngHBUpdateEffecteValuate(IPrincipal p_objPrincipal, clsHBEffecteValuate_VO p_objRecord);
        long m_lngHBUpdateFlowRecord(IPrincipal p_objPrincipal, clsHBRecordFlow_VO p_objRecord);
        long m_lngHBUpdateRecord(IPrincipal p_objPrincipal, clsHBMainRecord_VO p_objRecord);
        long m_lngHBUpdateSOAP(IPrincipal p_objPrincipal, clsHBRecordSOAP_VO p_objRecord);
    }
    /// <summary>
    /// clsChronicsReportServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsChronicsReportServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsChronicsReportServ")]
    public interface Inf_clsChronicsReportServ
    {
        Int64 m_lngGetAllCommunity(IPrincipal p_objPrincipal, out String[] p_strResultArr);
        Int64 m_lngGetAllCommunity(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        Int64 m_lngGetChronicsType(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        Int64 m_lngQueryChronicsByArea(IPrincipal p_objPrincipal, String p_strEndDat, out DataTable p_dtResult);
        Int64 m_lngQueryHasChrinicsByArea(IPrincipal p_objPrincipal, String p_strStartDat, String p_strEndDat, out DataTable p_dtResult);
    }
    /// <summary>
    /// clsTumorServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsTumorServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsTumorServ")]
    public interface Inf_clsTumorServ
    {
        Int64 m_lngGetTumRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
    }
    /// <summary>
    /// clsDiabetesServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsDiabetesServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsDiabetesServ")]
    public interface Inf_clsDiabetesServ
    {
        Int64 m_lngGetDiaRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
    }
    /// <summary>
    /// clsCoronaryServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsCoronaryServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsCoronaryServ")]
    public interface Inf_clsCoronaryServ
    {
        Int64 m_lngGetChdRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
    }
    /// <summary>
    /// clsChronicDiseasescardserv 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsChronicDiseasescardserv
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsChronicDiseasescardserv")]
    public interface Inf_clsChronicDiseasescardserv
    {
        long m_lngGetAllChronic(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult, string strDictType);
        long m_lngGetChronicReport(IPrincipal p_objPrincial, DateTime p_dtStart, DateTime p_dtEnd, out System.Data.DataTable p_dataTable);
        long m_lngGetChronicReport(IPrincipal p_objPrincial, string p_strEmpID, out System.Data.DataTable p_dataTable);
        long m_lngGetChronicReportBySeqid(IPrincipal p_objPrincial, long p_lngSeqId, out clsChronicDiseasescard_VO p_objRecord);
        long m_lngGetUnReportChronic(IPrincipal p_objPrincipal, out System.Data.DataTable p_dtResult);
        long m_lngGetUnReportChronic(IPrincipal p_objPrincipal, string p_strDoctorID, out System.Data.DataTable p_dtResult);
        long m_lngQueryHasReport(IPrincipal p_objPrincipal, string p_strPatientId , long[] p_lngDiseaseIDArr, out clsChroniccardMin_VO[] p_objRecordArr);
        long m_lngSaveReport(IPrincipal objPrincipal, clsChronicDiseasescard_VO p_objRecord, out long p_lngSeqid);
        long m_lngUpdateReport(IPrincipal objPrincipal, clsChronicDiseasescard_VO p_objRecord);
    }
    /// <summary>
    /// clsCerebrovascularServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsCerebrovascularServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsCerebrovascularServ")]
    public interface Inf_clsCerebrovascularServ
    {
        Int64 m_lngGetCerRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
    }
    /// <summary>
    /// clsCOPDServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_ChronicDiseasesServer.dll 中的 jalmeDor.CommunityModule_ChronicDiseasesServer.clsCOPDServ
    /// </summary>
    [ComImport("CommunityModule_ChronicDiseasesServer.dll", "jalmeDor.CommunityModule_ChronicDiseasesServer.clsCOPDServ")]
    public interface Inf_clsCOPDServ
    {
        Int64 m_lngGetCopdRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult);
    }
}
