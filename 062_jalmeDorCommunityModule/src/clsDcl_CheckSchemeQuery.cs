/*
 * Serves the check-scheme query screen. It loads chronic disease types, communities and check
 * types, lookup lists matching the three filter arrays of the query. It then runs queries over
 * schemes and their inhabitants. Each method creates a fresh proxy from clsServiceProxyFactory and
 * returns the service's long result and out DataTable unchanged. The first two use
 * Inf_clsChronicsReportServ and the rest use Inf_clsCheckSchemeMainServ.
 */
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.CommunitySystemVO;
using CommunityModule_ChronicDiseasesServer_IWcf;
using CommunityModule_CheckSchemeServer;
namespace jalmeDor.CommunityModule
{
    internal class clsDcl_CheckSchemeQuery : clsDomainController_Base
    {
        #region 检测方案查询

        /// <summary>
        /// 获取慢病类型
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetChronicsType( out DataTable p_dtResult)
        {
            // Reads disease types from the chronic-disease report service, not the check-scheme
            // service, so changes there affect this list.
            Inf_clsChronicsReportServ _objQryService = clsServiceProxyFactory.Create<Inf_clsChronicsReportServ>();
            return _objQryService.m_lngGetChronicsType(this.objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 获取社区档案绑定tree结构
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetAllCommunity(out System.Data.DataTable p_dtResult)
        {
            // Returns the communities as a DataTable. Any tree is built by the caller, not here.
            Inf_clsChronicsReportServ _objQryService = clsServiceProxyFactory.Create<Inf_clsChronicsReportServ>();
            return _objQryService.m_lngGetAllCommunity(this.objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 方案类别
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCheckType( out DataTable p_dtResult)
        {
            // Same service call as clsDcl_CheckSchemeMain.m_lngGetCheckType, returning check types
            // as a DataTable.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngGetCheckType(this.objPrincipal, out p_dtResult);
        }
        /// <summary>
        /// 检测方案查询
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_strCheckTypeArr"></param>
        /// <param name="p_strCommunityArr"></param>
        /// <param name="p_strDiseaseArr"></param>
        /// <param name="p_dtResult"></param>
        internal long m_lngCheckSchemeQuery(string p_strStartDat, string p_strEndDat, string[] p_strCheckTypeArr, string[] p_strCommunityArr, string[] p_strDiseaseArr, out DataTable p_dtResult)
        {
            // The dates go over as strings, so their format is not checked here. The three arrays
            // are forwarded as given, and handling of empty or null arrays is left to the service.
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            return _objQryService.m_lngCheckSchemeQuery(this.objPrincipal,p_strStartDat, p_strEndDat, p_strCheckTypeArr, p_strCommunityArr, p_strDiseaseArr, out p_dtResult);
        }
        /// <summary>
        /// 根据方案Id查询方案机构下人员信息
        /// </summary>
        /// <param name="p_strSchemeIdArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetCheckSchemeInhabitant(string[] p_strSchemeIdArr,out DataTable p_dtResult)
        {
             // Takes several scheme ids at once and returns their inhabitants in one DataTable
             // from a single service call.
             Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
             return _objQryService.m_lngGetCheckSchemeInhabitant(this.objPrincipal, p_strSchemeIdArr, out p_dtResult);
        }

        /// <summary>
        /// Takes the same five filter arguments in the same order as m_lngCheckSchemeQuery, so one
        /// set of filter values can drive both queries.
        /// </summary>
        public long m_lngGetNoCheckResultInhabitants(string p_strStartDat, string p_strEndDat, string[] p_strCheckTypeArr, string[] p_strCommunityArr, string[] p_strDiseaseArr, out System.Data.DataTable p_dtResult)
        {
            Inf_clsCheckSchemeMainServ _objQryService = clsServiceProxyFactory.Create<Inf_clsCheckSchemeMainServ>();
            // Unlike the other calls here, objPrincipal is not sent. Only the filter values reach
            // the service.
            return _objQryService.m_lngGetNoCheckResultInhabitants(p_strStartDat, p_strEndDat, p_strCheckTypeArr, p_strCommunityArr, p_strDiseaseArr, out p_dtResult);
        }

        #endregion
    }
}
