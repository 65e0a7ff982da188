/*
 * Domain layer for the home page. Each of the three methods creates a service proxy for
 * Inf_clsCommunitySystem_HomePageServ through clsServiceProxyFactory and forwards a single
 * statistics call to it. The service's long result code and its DataTable are handed back to the
 * caller as they arrive, with no checking or reshaping.
 */
using System.Data;
using System.IO;

namespace jalmeDor.CommunitySystem
{
    internal class clsDcl_CommunitySystem_HomePage : jalmeDor.Base.Gui.clsDomainController_Base
    {
        internal long m_lngStatisticsInhabitantRecord(out DataTable p_dtResult)
        {
           // A new proxy is created on every call; no proxy is stored in a field between calls.
           CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunitySystem_HomePageServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunitySystem_HomePageServ>();
            return objServ.m_lngStatisticsInhabitantRecord(out p_dtResult);
        }
        internal long m_lngStatisticsFamilyRecord(out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunitySystem_HomePageServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunitySystem_HomePageServ>();
            return objServ.m_lngStatisticsFamilyRecord(out p_dtResult);
        }
        internal long m_lngStatisticsCheckupRecord(out DataTable p_dtResult)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunitySystem_HomePageServ objServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunitySystem_HomePageServ>();
            return objServ.m_lngStatisticsCheckupRecord(out p_dtResult);
        }
    }
}
