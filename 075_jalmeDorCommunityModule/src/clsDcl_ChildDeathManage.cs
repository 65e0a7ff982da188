/*
 * Forwards child death record work and two lookups to remote services. The death record operations
 * are add, read, update and delete, all keyed by inhabitant code. Each method asks
 * clsServiceProxyFactory for a proxy on every call and holds nothing in fields, so calls can come
 * in any order. Where the service accepts it, the inherited objPrincipal is sent first. The
 * service's long result is returned unchanged, and any exception is left to the caller.
 */
namespace jalmeDor.CommunityModule
{
    using CommunityModule_MCHServerIWcf;
    using CommunitySystem_ServIWcf;
    using CommunitySystemVO;
    using jalmeDor;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Runtime.CompilerServices;

    internal class clsDcl_ChildDeathManage : clsDomainController_Base
    {
        /// <summary>
        /// The whole VO is sent as given, with no validation here, so it must be filled before the
        /// call; update follows the same pattern.
        /// </summary>
        internal long m_lngAddDeathRecord(CommunitySystemVO.clsChildDeathManage_VO p_objDeath_VO)
        {
            Inf_clsChildDeathManageServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildDeathManageServ>();
            return objRemoteObject.m_lngAddDeathRecord(objPrincipal, p_objDeath_VO);
        }

        /// <summary>
        /// Deletion is keyed by the inhabitant code string, the same key the read uses, not by a
        /// sequence id.
        /// </summary>
        internal long m_lngDeleteDeathRecord(string p_strInhabitantcode)
        {
            Inf_clsChildDeathManageServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildDeathManageServ>();
            return objRemoteObject.m_lngDeleteDeathRecord(objPrincipal, p_strInhabitantcode);
        }

        /// <summary>
        /// p_objDeath_VO is set only by the service call; this method neither checks nor replaces
        /// it before returning.
        /// </summary>
        internal long m_lngGetDeathRecord(string p_strInhabitantCode, out CommunitySystemVO.clsChildDeathManage_VO p_objDeath_VO)
        {
            Inf_clsChildDeathManageServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildDeathManageServ>();
            return objRemoteObject.m_lngGetDeathRecord(objPrincipal, p_strInhabitantCode, out p_objDeath_VO);
        }

        /// <summary>
        /// p_intKindArr is forwarded unchanged, so a null or empty array reaches the service as is.
        /// </summary>
        internal long m_lngGetDictInfo(int[] p_intKindArr, out DataTable p_dtResult)
        {
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // The hjalriria id from global settings scopes the dictionary lookup; the kinds array
            // is passed through as given.
            return objRemoteObject.m_lngGetDictInfo(objPrincipal, p_intKindArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        internal long m_lngGetEmployee(out DataTable p_dtbSource)
        {
            long num = 0L;
            Inf_clsPublicRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            // This call sends no principal; the employee list is limited only by the hjalriria id.
            return objRemoteObject.m_lngGetAllEmp(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbSource);
        }

        internal long m_lngUpdateDeathRecord(CommunitySystemVO.clsChildDeathManage_VO p_objDeath_VO)
        {
            Inf_clsChildDeathManageServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsChildDeathManageServ>();
            return objRemoteObject.m_lngUpdateDeathRecord(objPrincipal, p_objDeath_VO);
        }
    }
}
