// 体检方案服务契约 (服务端: 063 CommunityModule_CheckSchemeServer.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_CheckSchemeServer
{
    /// <summary>
    /// clsCheckSchemeMainServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_CheckSchemeServer.dll 中的 jalmeDor.CommunityModule_CheckSchemeServer.clsCheckSchemeMainServ
    /// </summary>
    [ComImport("CommunityModule_CheckSchemeServer.dll", "jalmeDor.CommunityModule_CheckSchemeServer.clsCheckSchemeMainServ")]
    public interface Inf_clsCheckSchemeMainServ
    {
        long m_lngCheckSchemeQuery(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, string[] p_strCheckTypeArr, string[] p_strCommunityArr, string[] p_strDiseaseArr, out DataTable p_dtResult);
        long m_lngDelCheckScheme(IPrincipal p_objPrincipal, string p_strCheckSchemeId);
        long m_lngDelSchemeCheckItem(IPrincipal p_objPrincipal, string p_strCheckSchemeId);
        long m_lngDelSchemeCheckItemByArr(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngDelSchemeMember(IPrincipal p_objPrincipal, string p_strInhabitantId, string p_strCheckSchemeId);
        long m_lngDeleteCheckScheme(string p_strCheckSchemeID);
        long m_lngGetCheckScheme(IPrincipal p_objPrincipal, string p_strCheckSchemeId, out clsCheckScheme_VO p_objRecord);
        long m_lngGetCheckScheme(IPrincipal p_objPrincipal, DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dtbResult);
        long m_lngGetCheckSchemeInhabitant(IPrincipal p_objPrincipal, string[] p_strSchemeIdArr, out DataTable p_dtResult);
        long m_lngGetCheckSchemeItem(IPrincipal p_objPrincipal, string p_strCheckSchemeId, out DataTable p_dtResult);
        long m_lngGetCheckSchemeItem(IPrincipal p_objPrincipal, string p_strCheckSchemeId, out clsCheckDetialResult_VO[] p_objRecordArr);
        long m_lngGetCheckSchemeItemByInhabitantID(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtCheckSchmeItem);
        long m_lngGetCheckSchemeMember(IPrincipal p_objPrincipal, string p_strCheckSchemId, out DataTable p_dtResult);
        long m_lngGetCheckSchemeMemberForNotify(IPrincipal p_objPrincipal, string p_strCheckSchemeId, out DataTable p_dtResult);
        long m_lngGetCheckSchemeMemberForPrint(IPrincipal p_objPrincipal, string p_strCheckSchemeId,string m_strConditionArr, out DataTable p_dtResult);
        long m_lngGetCheckSchmeByInhabitantID(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtCheckSchme);
        long m_lngGetCheckType(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetCheckTypeItem(IPrincipal p_objPrincipal, string p_strCheckTypeId, out clsCheckSchemeItem_VO[] p_objRecordArr);
        long m_lngGetCheckedDetial(IPrincipal p_objPrincipal, string p_strCheckSchemeId, out DataTable p_dtResult);
        long m_lngGetCheckedResultByInhabitantID(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtResult);
        long m_lngGetCommunity(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtbResult);
        long m_lngGetCommunityInfo(IPrincipal p_objPrincipal, out clsCommunityCode_VO[] p_objRecordArr);
        long m_lngGetCommunitySanitationOrgan(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetDieaseByInhabitantId(IPrincipal p_objPrincipal, string p_strInhabitantId, out string[] p_strDiseaseArr);
        long m_lngGetInhabitantChecked(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtResult);
        long m_lngGetInhabitantCheckedResult(IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtResult);
        long m_lngGetMemberCheckResult(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsCheckInhabitant_VO[] p_objRecordArr);
        long m_lngGetNoCheckResultInhabitants(string p_strStartDat, string p_strEndDat, string[] p_strCheckTypeArr, string[] p_strCommunityArr, string[] p_strDiseaseArr, out DataTable p_dtResult);
        long m_lngGetSchemeCheckItemMin(IPrincipal p_objPrincipal, string p_strSchemeId, out DataTable p_dtResult);
        long m_lngInsertCheckScheme(IPrincipal p_objPrincipal, clsCheckScheme_VO p_objRecord, out string p_strCheckSchemeId);
        long m_lngInsertCheckScheme(IPrincipal p_objPrincipal, clsCheckScheme_VO p_objRecord, int p_intStatus, out string p_strCheckSchemeId);
        long m_lngQuerySchemeMember(IPrincipal p_objPrincipal, string p_strCommunityId, string p_strCondition, out DataTable p_dtResult);
        long m_lngQuerySchemeMember(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult);
        long m_lngSaveCheckMemberDetialArr(IPrincipal p_objPrincipal, clsCheckDetial_VO[] p_objRecordArr);
        long m_lngSaveSchemeCheckItemByArr(IPrincipal p_objPrincipal, clsCheckSchemeItem_VO[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngSaveSchemeMemberByArr(IPrincipal p_objPrincipal, clsCheckInhabitant_VO[] p_objRecordArr);
        long m_lngUpdateCheckMemberDetialArr(IPrincipal p_objPrincipal, clsCheckDetial_VO[] p_objRecordArr);
        long m_lngUpdateCheckMemberRecord(IPrincipal p_objPrincipal, clsCheckInhabitant_VO p_objRecord);
        long m_lngUpdateCheckMemberRecordArr(IPrincipal p_objPrincipal, clsCheckInhabitant_VO[] p_objRecordArr);
        long m_lngUpdateCheckScheme(IPrincipal p_objPrincipal, clsCheckScheme_VO p_objRecord);
        long m_lngUpdateSchemeCheckItemByArr(IPrincipal p_objPrincipal, clsCheckSchemeItem_VO[] p_objRecordArr);
    }
    /// <summary>
    /// clsCheckSchemeServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_CheckSchemeServer.dll 中的 jalmeDor.CommunityModule_CheckSchemeServer.clsCheckSchemeServ
    /// </summary>
    [ComImport("CommunityModule_CheckSchemeServer.dll", "jalmeDor.CommunityModule_CheckSchemeServer.clsCheckSchemeServ")]
    public interface Inf_clsCheckSchemeServ
    {
        long m_lngDelCustomDefaultCheckItem(IPrincipal p_objPrincipal, long[] p_lngSeqIdArr);
        long m_lngGetCheckItem(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngGetCheckItem(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsPECheckItem_VO[] p_objRecordArr);
        long m_lngGetCheckItemType(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsCheckItemType_VO[] p_objCheckItemTypeArr);
        long m_lngGetCheckSchemeListByInhabitantCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, out DataTable p_dtCheckScheme, out DataTable p_dtCheckResult);
        long m_lngGetCheckType(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO[] p_objResultArr);
        long m_lngGetCustomDefaultCheckItem(IPrincipal p_objPrincipal, out DataTable p_dtResult);
        long m_lngInsertCheckType(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO p_objRecord, out string p_strCheckTypeId);
        long m_lngInsertCustomDefItemByArr(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCustomDefaultCheckItem[] p_objRecordArr, out long[] p_lngSeqIdArr);
        long m_lngUpdateCheckType(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCheckSchemeType_VO p_objRecord);
        long m_lngUpdateCustomDefItemByArr(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCustomDefaultCheckItem[] p_objRecordArr);
    }
}
