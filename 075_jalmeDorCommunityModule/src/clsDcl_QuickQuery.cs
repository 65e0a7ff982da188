/*
 * Thin client-side gateway for a quick-query screen. Each method creates a new service proxy
 * through clsServiceProxyFactory, makes one remote call, and returns the result table through an
 * out parameter, along with the service's long return code unchanged. Neonate and maternal lists
 * come from the query service, mental-illness archive numbers come from the mental-illness
 * service, and the doctor list comes from the public record service. Nothing is cached between
 * calls, and no method catches exceptions, so a failed proxy or call surfaces to the caller.
 */
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using CommunityModule_MCHServerIWcf;
using CommunityModule_MentalIllnessSVCIWcf;
using CommunitySystem_ServIWcf;

namespace jalmeDor.CommunityModule
{
    public class clsDcl_QuickQuery : clsDomainController_Base
    {
        /// <summary>
        /// 查询条件中的所有医生
        /// </summary>
        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long lngRes = 0;
            Inf_clsPublicRecordServ r_Proxy = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The employee list is selected by the global hjalriria ID alone. Unlike the other
            // queries here, no principal is sent.
            lngRes = r_Proxy.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
            return lngRes;
        }

        internal long m_lngGetNeonateRecord(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsQueryServ r_Proxy = clsServiceProxyFactory.Create<Inf_clsQueryServ>();
            // objPrincipal is inherited from the base controller and identifies the caller to the
            // service. The table handed back is whatever the service filled, with no filtering
            // done here.
            lngRes = r_Proxy.m_lngGetNeonateRecord(objPrincipal, out p_dtResult);
            return lngRes;
        }

        internal long m_lngGetAllNeonatus(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsQueryServ r_Proxy = clsServiceProxyFactory.Create<Inf_clsQueryServ>();
            lngRes = r_Proxy.m_lngGetAllNeonatus(objPrincipal, out p_dtResult);
            return lngRes;
        }

        internal long m_lngGetMaternalRecord_GB(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsQueryServ r_Proxy = clsServiceProxyFactory.Create<Inf_clsQueryServ>();
            lngRes = r_Proxy.m_lngGetMaternalRecord_GB(objPrincipal, out p_dtResult);
            return lngRes;
        }
        /// <summary>
        /// 查询精神病人分类普查表得到档案号
        /// </summary>
        internal long m_lngGetMentalRecord(out DataTable p_dtResult)
        {
            long lngRes = 0;
            Inf_clsMentalIllnessInfoComplement_ljSelectServ r_Proxy = clsServiceProxyFactory.Create<Inf_clsMentalIllnessInfoComplement_ljSelectServ>();
            lngRes = r_Proxy.m_lngGetMentalRecord(objPrincipal, out p_dtResult);
            return lngRes;
        }
    }
}
