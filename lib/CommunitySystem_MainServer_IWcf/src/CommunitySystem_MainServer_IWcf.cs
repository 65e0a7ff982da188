// 社区主服务契约 (服务端: 084 jalmeDor.CommunitySystem_MainServer, 程序集按命名约定为 CommunitySystem_MainServer.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunitySystem_MainServer_IWcf
{
    /// <summary>
    /// clsCommunitySystem_HomePageServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_MainServer.dll 中的 jalmeDor.CommunitySystem_MainServer.clsCommunitySystem_HomePageServ
    /// </summary>
    [ComImport("CommunitySystem_MainServer.dll", "jalmeDor.CommunitySystem_MainServer.clsCommunitySystem_HomePageServ")]
    public interface Inf_clsCommunitySystem_HomePageServ
    {
        long m_lngStatisticsCheckupRecord(out DataTable p_dtResult);
        long m_lngStatisticsFamilyRecord(out DataTable p_dtResult);
        long m_lngStatisticsInhabitantRecord(out DataTable p_dtResult);
    }
    /// <summary>
    /// clsCommunitySystem_MainServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_MainServer.dll 中的 jalmeDor.CommunitySystem_MainServer.clsCommunitySystem_MainServ
    /// </summary>
    [ComImport("CommunitySystem_MainServer.dll", "jalmeDor.CommunitySystem_MainServer.clsCommunitySystem_MainServ")]
    public interface Inf_clsCommunitySystem_MainServ
    {
        long m_lngAddFormInfo(jalmeDor.CommunitySystemVO.clsTemplateRelation_VO p_objVO, out long p_lngSeqID);
        long m_lngDelFormInfo(long p_lngSeqID,string p_strOperatorID);
        long m_lngGetFormInfo(out DataTable p_dtResult);
        long m_lngGetGetInfectious(DateTime BeginDate, DateTime EndDate, bool MonitorFlag, string p_strBZ, out DataTable p_dtResult);
        long m_lngGetNavigationOutLookBarMoudleNodes(System.Security.Principal.IPrincipal p_objPrincipal, string p_strLoginID, out jalmeDor.CommunitySystemVO.clsEmrModuleNode_VO p_objModuleNode);
        long m_lngGetOutLookBarMoudleNodes(System.Security.Principal.IPrincipal p_objPrincipal, string p_strLoginID, out jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objModuleNode);
        long m_lngGetOutLookBarMoudleNodes_H(System.Security.Principal.IPrincipal p_objPrincipal, string p_strLoginID, out jalmeDor.Base.ValueObject.SystemModule.clsEmrModuleNode_VO p_objModuleNode, string p_strHjalririaId);
        long m_lngModifyFormInfo(jalmeDor.CommunitySystemVO.clsTemplateRelation_VO p_objVO);
        long m_lngSaveFormElement(jalmeDor.CommunitySystemVO.clsTemplateControlInfo_VO[] p_objItems);
    }
    /// <summary>
    /// clsDefineBacterinServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_MainServer.dll 中的 jalmeDor.CommunitySystem_MainServer.clsDefineBacterinServ
    /// </summary>
    [ComImport("CommunitySystem_MainServer.dll", "jalmeDor.CommunitySystem_MainServer.clsDefineBacterinServ")]
    public interface Inf_clsDefineBacterinServ
    {
        long m_lngDelBacterins(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelImmunityScheme(IPrincipal p_objPrincipal, long p_lngSeqId);
        long m_lngDelconflict(IPrincipal p_objPrivilege, long p_lngSeqId);
        long m_lngGetAreaBelone(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetBacterinCodeName(IPrincipal p_objPrivilege, out DataTable p_dtResult);
        long m_lngGetBacterins(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetChildByInnerCode(IPrincipal p_objPrincipal, string p_strChildInnerCode, out clsChildBaseMinInfo_VO p_objRecord);
        long m_lngGetChildInfo(IPrincipal p_objPrincipal, int p_intKind, string p_strCondition, out clsChildBaseMinInfo_VO[] p_objRecordArr);
        long m_lngGetChildInoculateInfo(IPrincipal p_objPrincipal, string p_strChildInnerCode, out clsChildInoculateInfo_VO[] p_objRecordArr);
        long m_lngGetChildOculateRecord(IPrincipal p_objPrincipal, string[] p_strAreaArr, string[] p_strCaseInArr, string[] p_strNativeArr, string[] p_strResidenceArr, bool p_blnIsvolunteer, string p_strBirthStartDat, string p_strBirthEndDat, out DataTable p_dtResult);
        long m_lngGetConflicts(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetHjalririaInfo(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetImmunityRecirdByCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildWithHISInfo_VO p_objRecord);
        long m_lngGetImmunityScheme(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetImunityRecord(IPrincipal p_objPrincipal, string p_strPatientId, out clsChildWithHISInfo_VO p_objRecord);
        long m_lngGetMinBacterins(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetOculateRecord(IPrincipal p_objPrincipal, string p_strOculateType, string[] p_strBacterArr, out DataTable p_dtResult);
        long m_lngGetRegistErinstance(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetRegistrationCode(IPrincipal p_objPrivilege, out DataTable p_dtResult);
        long m_lngGetStaticsChild(IPrincipal p_objPrincipal, string p_strBirthStartDat, string p_strBirthEndDat, out DataTable p_dtResult);
        long m_lngGetStaticsUnit(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngInsertBacterins(IPrincipal p_objPrincipal, clsDefineBacterin_VO p_objRecord, out long p_lngSeqId);
        long m_lngInsertConflicts(IPrincipal p_objPrivilege, clsConflict_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngInsertImmunityScheme(IPrincipal p_objPrincipal, clsImmunityScheme_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngQuertChildInoculate(IPrincipal p_objPrincipal, string p_strCondition, ArrayList p_arlParamList, out clsChildBaseMinInfo_VO[] p_objRecordArr);
        long m_lngUpdateBacterins(IPrincipal p_objPrincipal, clsDefineBacterin_VO p_objRecord);
        long m_lngUpdateConflicts(IPrincipal p_objPrivilege, clsConflict_VO[] p_objRecordArr);
        long m_lngUpdateImmunityScheme(IPrincipal p_objPrincipal, clsImmunityScheme_VO[] p_objRecordArr);
    }
    /// <summary>
    /// clsReportBrowserServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_MainServer.dll 中的 jalmeDor.CommunitySystem_MainServer.clsReportBrowserServ
    /// </summary>
    [ComImport("CommunitySystem_MainServer.dll", "jalmeDor.CommunitySystem_MainServer.clsReportBrowserServ")]
    public interface Inf_clsReportBrowserServ
    {
        long m_lngGetChildHealthWork(IPrincipal p_objPrincipal, DateTime p_dtStart,DateTime p_dtEnd, out DataTable p_dtbResult);
        long m_lngGetChildReportByMonth(IPrincipal p_objPrincipal, string p_strStaticDate, out jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO p_objRecord);
        long m_lngGetFeedSituation(IPrincipal p_objPrincipal,out DataTable p_dtbResult);
        long m_lngGetGrowthAppraise(IPrincipal p_objPrincipal, out DataTable p_dtbResult);
        long m_lngGetGrowthData(IPrincipal p_objPrincipal, out DataTable p_dtbResult, int intSex, int intType);
        long m_lngGetOneGrowthData(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string strInhabitantCode);
        long m_lngGetPageMentCheckedStatic(IPrincipal p_objPrincipal,string p_strReportDate, out jalmeDor.CommunitySystemVO.clsPagementCheckedStatic_VO p_objResult);
        long m_lngGetReportsNameList(IPrincipal p_objPrincipal, string p_strClassName, string p_strOperName, out List<string[]> p_strReporList);
        long m_lngGetSystemManageStatistics(IPrincipal p_objPrincipal,out DataTable p_dtbResult);
        long m_lngGetWomanCheckRegister(IPrincipal p_objPrincipal, DateTime p_dtStart,DateTime p_dtEnd, out DataTable p_dtbResult);
        long m_lngGetWomanHealthManage(IPrincipal p_objPrincipal, int p_intYear, out DataTable p_dtbResult);
        long m_lngPageMentCheckedStatic(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, out jalmeDor.CommunitySystemVO.clsPagementCheckedStatic_VO p_objRecord);
        long m_lngQueryChronicNeedVisits(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, out DataTable p_dtResult);
        long m_lngSaveChildReportByMonth(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO p_objRecord);
        long m_lngSavePageMentCheckedStatic(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsPagementCheckedStatic_VO p_objRecord);
        long m_lngStatChildLessThanSevenAge(IPrincipal p_objPrincipal,out DataTable[] p_dataTable);
        long m_mthGetChildReportByMonth(IPrincipal p_objPrincipal, string p_strStartDat,string p_strEndDat, out jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO p_objResult);
    }
    /// <summary>
    /// clsComboBoxServ 的服务契约(社区界面下拉框常用语)：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_MainServer.dll 中的 jalmeDor.CommunitySystem_MainServer.clsComboBoxServ
    /// </summary>
    [ComImport("CommunitySystem_MainServer.dll", "jalmeDor.CommunitySystem_MainServer.clsComboBoxServ")]
    public interface Inf_clsComboBoxServ
    {
        long m_lngGetAllItemByTypeId(IPrincipal p_objPrincipal, string p_strHjalririaID, string p_strDeptID, string p_strTypeID, out jalmeDor.Base.ValueObject.clsComboBoxValue[] p_objValueArr);
        long m_lngAddItemToDB(IPrincipal p_objPrincipal, string p_strHjalririaID, jalmeDor.Base.ValueObject.clsComboBoxValue p_objValue);
        long m_lngModifyItem(IPrincipal p_objPrincipal, string p_strHjalririaID, jalmeDor.Base.ValueObject.clsComboBoxValue p_objOldValue, string p_strNewItemContent);
        long m_lngDeleteItem(IPrincipal p_objPrincipal, string p_strHjalririaID, jalmeDor.Base.ValueObject.clsComboBoxValue p_objValue);
    }
}
