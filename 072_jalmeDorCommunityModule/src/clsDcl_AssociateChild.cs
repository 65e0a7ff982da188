/*
 * Gives the community module access to the child immunity association service. Each method creates
 * a new Inf_clsChildImmunityAssoServ proxy through clsServiceProxyFactory, passes the inherited
 * objPrincipal along with its arguments, and returns the service's long result without checking
 * it.
 */
using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using CommunityModule_MCHServerIWcf;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童免疫相关性Domain
    /// </summary>
    class clsDcl_AssociateChild : clsDomainController_Base
    {
        /// <summary>
        /// 获取儿童免疫关联信息
        /// </summary>
        /// <param name="p_dataTable"></param>
        /// <returns></returns>
        public long m_lngGetTableChildImmunityAssoMin(ref DataTable p_dataTable)
        {
            long lngRes = 0;
            Inf_clsChildImmunityAssoServ objChildImmunity = clsServiceProxyFactory.Create<Inf_clsChildImmunityAssoServ>();

            // The table is passed by ref, so the service fills or replaces the caller's DataTable.
            lngRes = objChildImmunity.m_lngGetTableChildInfoImmunityAssoMin(objPrincipal, ref p_dataTable);

            return lngRes;
        }

        /// <summary>
        /// 获取居民信息
        /// </summary>
        /// <param name="p_dataTable"></param>
        /// <returns></returns>
        public long m_lngGetTableInhabitantMin(ref DataTable p_dataTable)
        {
            long lngRes = 0;
            Inf_clsChildImmunityAssoServ objChildImmunity = clsServiceProxyFactory.Create<Inf_clsChildImmunityAssoServ>();

            // Same pattern as above, for the inhabitant table.
            lngRes = objChildImmunity.m_lngGetTableInhabitantMin(objPrincipal, ref p_dataTable);

            return lngRes;
        }

        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        public long m_lngUpdateChildImmunityAssoMin(clsChildInfoImmunityAssoMin_VO p_objVO)
        {
            long lngRes = 0;
            Inf_clsChildImmunityAssoServ objChildImmunity = clsServiceProxyFactory.Create<Inf_clsChildImmunityAssoServ>();

            // The VO is passed through unchanged, and the result code is returned for the caller
            // to check.
            lngRes = objChildImmunity.m_lngUpdateChildInfoImmunityAssoMin(objPrincipal, p_objVO);

            return lngRes;
        }

    }
}
