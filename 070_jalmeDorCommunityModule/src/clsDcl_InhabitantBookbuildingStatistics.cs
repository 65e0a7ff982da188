/*
 * Requests statistics on resident record building for a date range from the inhabitant statistics
 * service, either as summary figures or as progress data. Both methods pass the start and end
 * dates as strings without parsing them. Each sends them with the inherited objPrincipal and
 * returns the service's long result, with the data in an out DataTable.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using CommunityModule_HealthRecordSVC_IWcf;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// The class is public but both of its methods are internal, so they can only be called from
    /// within this assembly.
    /// </summary>
    public class clsDcl_InhabitantBookbuildingStatistics : clsDomainController_Base
    {
        /// <summary>
        /// 居民建档统计通过
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        internal long m_lngInhabitantBookbuildingStatistics(string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsInhabitantStatisticsServ svcTemp = clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            return svcTemp.m_lngInhabitantBookbuildingStatistics(objPrincipal, p_strStartDate, p_strEndDate,out p_dtbReulst);
        }


        /// <summary>
        /// 居民建档统计（进度条）
        /// </summary>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_dtbReulst"></param>
        /// <returns></returns>
        internal long m_lngInhabitantBookbuildingProgress(string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            Inf_clsInhabitantStatisticsServ svcTemp = clsServiceProxyFactory.Create<Inf_clsInhabitantStatisticsServ>();
            // This call takes the same inputs as the statistics call; only the service method
            // differs.
            return svcTemp.m_lngInhabitantBookbuildingProgress(objPrincipal, p_strStartDate, p_strEndDate, out p_dtbReulst);
        }
    }
}
