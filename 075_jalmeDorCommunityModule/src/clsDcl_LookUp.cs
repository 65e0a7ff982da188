/*
 * Forwards a resident lookup to the child health check service: the one method creates a new
 * service proxy on each call and passes the inherited objPrincipal, the type code and the
 * condition string through, returning the service's long status and its resident array as the
 * service sets them.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    class clsDcl_LookUp : clsDomainController_Base
    {
        #region 获取居民信息
        /// <summary>
        /// 获取居民信息
        /// </summary>
        /// <param name="p_intInhabitantType"></param>
        /// <param name="p_strCondition"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetSpecifyInhabitant(int p_intInhabitantType, string p_strCondition,
            out jalmeDor.CommunitySystemVO.clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ server = clsServiceProxyFactory.Create<CommunityModule_MCHServerIWcf.Inf_clsChildHealthCheckedServ>();
            return server.m_lngGetSpecifyInhabitant(this.objPrincipal, p_intInhabitantType, p_strCondition, out p_objRecordArr);
        }
        #endregion
    }
}
