// 社区字典服务契约 (服务端: 080 jalmeDor.CommunitySystem_DictServer, CommunitySystem_DictServer.dll)
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace CommunitySystem_DictServer_IWcf
{
    /// <summary>
    /// clsCommunityDictSVC 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_DictServer.dll 中的 jalmeDor.CommunitySystem_DictServer.clsCommunityDictSVC
    /// </summary>
    [ComImport("CommunitySystem_DictServer.dll", "jalmeDor.CommunitySystem_DictServer.clsCommunityDictSVC")]
    public interface Inf_clsCommunityDictSVC
    {
        long m_lngGetCommunityDictNodes(IPrincipal p_objPrincipal, out DataTable p_dtCommunityDict);
        long m_lngGetCommunityDict(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr);
        long m_lngGetCommunityDict_H(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr, string p_strHjalririaId);
        long m_lngGetSelectKindDict(IPrincipal p_objPrincipal, int p_intKind, out jalmeDor.CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr, string p_strHjalririaId);
        long m_lngGetGBDict(IPrincipal p_objPrincipal, out jalmeDor.CommunitySystemVO.clsCommunityDict_VO[] p_objRecordArr, string p_strHjalririaId);
        long m_lngSaveDict(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCommunityDict_VO p_objRecord, out int p_intSeqId, string p_strHjalririaId);
        long m_lngUpdateDict(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCommunityDict_VO p_objRecord, string p_strHjalririaId);
        long m_lngDelDict(IPrincipal p_objPrincipal, int p_intDictSeqId);
        long m_lngGetDictIDByKindAndName(IPrincipal p_objPrincipal, long p_lngDictKind, string p_strDictName, out long p_lngDictID);
        long m_lngAlterDictCode(IPrincipal p_objPrincipal, string p_strDictCode, int p_intSeqid);
        long m_lngGetSeqidByDictCode(IPrincipal p_objPrincipal, string[] p_strDictCodeArr, out int[] p_intSeqidArr);
        long m_lngDictCodeIsExist(IPrincipal p_objPrincipal, string p_strDictCode, out bool p_blnExist);
        long m_lngGetDictSubNode(IPrincipal p_objPrincipal, int p_intDictKind, out DataTable p_dtbResult);
    }
    /// <summary>
    /// clsCommunityIconSVC 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_DictServer.dll 中的 jalmeDor.CommunitySystem_DictServer.clsCommunityIconSVC
    /// </summary>
    [ComImport("CommunitySystem_DictServer.dll", "jalmeDor.CommunitySystem_DictServer.clsCommunityIconSVC")]
    public interface Inf_clsCommunityIconSVC
    {
        long m_lngGetCommunityModuleName(IPrincipal p_objPrincipal, out jalmeDor.Base.ValueObject.clsModule[] p_objModuleArr);
        long m_lngGetCommunityModuleName_H(IPrincipal p_objPrincipal, out jalmeDor.Base.ValueObject.clsModule[] p_objModuleArr, string p_strHjalririaID);
        long m_lngSaveToTableCommunityFormImage(IPrincipal p_objPrincipal, string p_strModuleID_Chr, int p_intIndex);
    }
    /// <summary>
    /// clsDistrictMaintain 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunitySystem_DictServer.dll 中的 jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain
    /// </summary>
    [ComImport("CommunitySystem_DictServer.dll", "jalmeDor.CommunitySystem_DictServer.clsDistrictMaintain")]
    public interface Inf_clsDistrictMaintain
    {
        long m_lngGetDistrictSpecifyType(IPrincipal p_objPrincipal, int p_intType, int p_intParentID, out DataTable p_dtbDistrict);
        long m_lngGetDistrictInfo(IPrincipal p_objPrincipal, int p_intType, int p_intParentID, string p_strname, out DataTable p_dtbDistrict);
        long m_lngSaveDistrictData(int intFlag, int p_intParentID, string strText, string QHDM, string YZBM);
        long m_lngChangeDistrictData( string strname, string strqhdm, string stryzbm, string strId);
        long m_lngDelDistrictData(string strId);
    }
}
