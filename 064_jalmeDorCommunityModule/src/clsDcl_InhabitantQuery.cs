/*
 * Forwards the inhabitant query screen's two lookups to remote services. Each lookup uses a new
 * proxy and objPrincipal and returns the service result unchanged.
 */
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using jalmeDor.Base; 

using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
using CommunitySystem_ServIWcf;
using jalmeDor.Base.Global.Info;
 

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 【个体查询】负责处理与dlgQueryInhabitant窗口有关的领域逻辑
    /// </summary>
    public class clsDcl_InhabitantQuery : clsDomainController_Base
    {
        /// <summary>
        /// 根据查询条件获取个体档案
        /// </summary>
        /// <param name="p_strCondition"></param>
        /// <param name="p_strValue"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        internal long m_lngGetInhabitantRecordArr(string p_strCondition, string p_strValue, out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // Condition and value are passed as separate strings and are not validated here, so
            // the service decides how the condition selects records.
            Inf_clsInhabitantRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return l_Info.m_lngGetInhabitantRecordArr(objPrincipal, p_strCondition, p_strValue, out p_objRecordArr);  
        }
        
        /// <summary>
        /// 查询建档但是不是居住状态的个体
        /// </summary>
        /// <param name="p_strNoResidents"></param>
        /// <returns></returns>
        internal long m_lngGetNoResidents(out string p_strNoResidents)
        {
            // The result comes back as one string rather than an array of records, and its format
            // is set by the service.
            Inf_clsPublicRecordServ l_Info = clsServiceProxyFactory.Create<Inf_clsPublicRecordServ>();
            return l_Info.m_lngGetNoResidents(objPrincipal, out p_strNoResidents);
        }
    }
}
