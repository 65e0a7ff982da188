// 残疾人管理服务契约 (服务端: 067 CommunityModule_HandicappedManagementSVC.dll)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.CommunitySystemVO;

namespace CommunityModule_HandicappedSVCIWcf
{
    /// <summary>
    /// clsHandicappedManageSelectServ 的服务契约：由 clsServiceProxyFactory 在本进程内调用 CommunityModule_HandicappedManagementSVC.dll 中的 jalmeDor.CommunityModule_HandicappedManagementSVC.clsHandicappedManageSelectServ
    /// </summary>
    [ComImport("CommunityModule_HandicappedManagementSVC.dll", "jalmeDor.CommunityModule_HandicappedManagementSVC.clsHandicappedManageSelectServ")]
    public interface Inf_clsHandicappedManageSelectServ
    {
        long m_lngGetHistoryFollowUpRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, ref clsDisabledFollowUpRecord_VO[] p_objResultArr);
    }
}
