/*
 * Supplies lookup tables for report condition screens. Each method gets a new bacterin definition
 * service proxy, passes the inherited objPrincipal, and returns the server's code and DataTable
 * unchanged.
 */
using jalmeDor.Base.Gui;
using System.Data;
namespace jalmeDor.CommunitySystem
{   /// <summary>
    /// 报表条件查询
    /// </summary>
    class clsDcl_ReportCondition : clsDomainController_Base
    {


        internal long m_lngGetMinBacterins(out DataTable p_dtResult)
        {

            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // Identical to the wrapper of the same name in clsDcl_InterfaceOfHIS.
            return l_service.m_lngGetMinBacterins(objPrincipal, out p_dtResult);

        }


        #region 查询菌苗信息
        /// <summary>
        /// 查询菌苗信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetRegistrationCode(out System.Data.DataTable p_dtResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // Takes no filters; the server fills the out table completely.
            return l_service.m_lngGetRegistrationCode(this.objPrincipal,out  p_dtResult);
        }
        #endregion 查询菌苗信息
    }
}
