/*
 * Fetches growth chart data from the report browser service: reference data by sex and type, and
 * one child's own data. It also fetches the child's inhabitant record. Each method gets its own
 * proxy, sends the inherited objPrincipal and returns the service's long result. Rows are
 * delivered through an out DataTable.
 */
namespace jalmeDor.CommunityModule
{
    using CommunityModule_MCHServerIWcf;
    using CommunityModule_HealthRecordSVC_IWcf;
    using CommunitySystem_ServIWcf;
    using CommunitySystem_MainServer_IWcf;
    using CommunitySystemVO;
    using jalmeDor;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;

    public class clsDcl_ChildUpgrowthChart : clsDomainController_Base
    {
        /// <summary>
        /// 取出发育数据
        /// </summary>
        /// <param name="p_dtResult">返回结果</param>
        /// <param name="intSex">性别1、男2、女</param>
        /// <param name="intType">自然值4、百分位3</param>
        /// <returns></returns>
        internal long m_lngGetGrowthData(out DataTable p_dtResult, int intSex, int intType)
        {
            // Sex and type are forwarded without checking, so values outside those listed reach
            // the service as is.
            Inf_clsReportBrowserServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsReportBrowserServ>();
            return objRemoteObject.m_lngGetGrowthData(objPrincipal, out p_dtResult, intSex, intType);
        }

        internal long m_lngGetInhabitantInfo(string p_strInhabitantID, out clsInhabitantRecord_VO p_objRecord)
        {
            // Same inhabitant record call as in other controllers, keyed by inhabitant id.
            Inf_clsInhabitantRecordServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsInhabitantRecordServ>();
            return objRemoteObject.m_lngGetInhabitantRecord(objPrincipal, p_strInhabitantID, out p_objRecord);
        }

        /// <summary>
        /// 取出个人发育数据
        /// </summary>
        /// <param name="p_dtResult">返回结果</param>
        /// <param name="strInhabitantCode">儿童索引号</param>
        /// <returns></returns>
        internal long m_lngGetOneGrowthData(out System.Data.DataTable p_dtResult, string strInhabitantCode)
        {
            // Keyed only by the inhabitant code; unlike m_lngGetGrowthData, it takes no sex or
            // type.
            Inf_clsReportBrowserServ objRemoteObject = clsServiceProxyFactory.Create<Inf_clsReportBrowserServ>();
            return objRemoteObject.m_lngGetOneGrowthData(objPrincipal, out p_dtResult, strInhabitantCode);
        }
    }
}
