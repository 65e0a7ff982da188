/*
 * Sends a condition string to the check-scheme service's member query with the current principal,
 * and returns its result code and table unchanged.
 */
using System.Data;



using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.CommunityModule
{
    internal class clsDcl_BuildingCondition : clsDomainController_Base
    {
        #region 函数


        /// <summary>
        /// 获取体检记录
        /// </summary>
        internal long m_lngQuerySchemeMember(string p_strCondition,out System.Data.DataTable p_dtResult)
        {
            //计数器
            long lngResult = 0;
            //获取体检记录
            CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ objService = clsServiceProxyFactory.Create<CommunityModule_CheckSchemeServer.Inf_clsCheckSchemeMainServ>();
            // Nothing is caught here; any exception from the proxy reaches the caller.
            lngResult = objService.m_lngQuerySchemeMember(this.objPrincipal,p_strCondition,out p_dtResult);
            return lngResult;
        }

        #endregion
    }
}
