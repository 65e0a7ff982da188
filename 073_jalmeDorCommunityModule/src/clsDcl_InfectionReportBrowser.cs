/*
 * Serves the infection statistics browser. It reads dictionary kind 30 from the community
 * dictionary service and asks the infection report service for four statistics tables, by month,
 * age, occupation and onset location. Each report call takes a start and end date as text plus an
 * array of parameter VOs, and receives its rows in a DataTable. A separate call returns the total
 * population count used alongside these tables.
 */
using System;
using jalmeDor.CommunitySystemVO;
using System.Data;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.CommunityModule
{
  /// <summary>
  /// Each call builds a new service proxy and sends the current principal and hjalriria id. The long
  /// result is passed back unchanged.
  /// </summary>
  internal class clsDcl_InfectionReportBrowser : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Dictionary kind 30 is requested with the hjalriria id untrimmed, unlike the report calls
        /// below.
        /// </summary>
        internal long m_lngGetSelectKindDict(out clsCommunityDict_VO[] p_objRecordArr)
        {
            CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_DictServer_IWcf.Inf_clsCommunityDictSVC>();
            return objLayer.m_lngGetSelectKindDict(objPrincipal, 30, out p_objRecordArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 传染病统计按月统计报表
        /// </summary>
        internal long m_lngStaticReportByMonty(string p_strStartDat, string p_strEndDat,clsInfStaticParam_VO[] p_objParamsArr,out DataTable p_dtResult)
        {
            // The start and end dates travel as strings without parsing here, so their format must
            // be what the service expects.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ>();
            return objLayer.m_lngStaticReportByMonty(objPrincipal, p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    /// <summary>
        /// 传染病统计按年龄统计报表
    /// </summary>
      internal long m_lngStaticReportByAge(string p_strStartDat, string p_strEndDat,clsInfStaticParam_VO[]p_objParamsArr,out DataTable p_dtResult)
        {
            // Same inputs as the monthly report; only the grouping of the returned table differs.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ>();
            return objLayer.m_lngStaticReportByAge(objPrincipal, p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    /// <summary>
    /// 传染病统计按职业统计报表
    /// </summary>
      internal long m_lngStaticReportByStruct(string p_strStartDat, string p_strEndDat,clsInfStaticParam_VO[]p_objParamsArr,out DataTable p_dtResult)
        {
            // Same date strings and parameter array as the other reports; the rows come back
            // grouped by occupation.
            CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ>();
            return objLayer.m_lngStaticReportByStruct(objPrincipal, p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    /// <summary>
    /// 传染病统计按发病地统计
    /// </summary>
     internal long m_lngStaticReportByAddress(string p_strStartDat, string p_strEndDat,clsInfStaticParam_VO[]p_objParamsArr,out DataTable p_dtResult)
     {
         // Rows come back grouped by place of onset, with the same inputs as the other three
         // reports.
         CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ>();
            return objLayer.m_lngStaticReportByAddress(objPrincipal, p_strStartDat, p_strEndDat, p_objParamsArr, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    /// <summary>
    /// 获得总人口数
    /// </summary>
     internal long m_lngGetTotalMan(out int p_iTotalMan)
     {
         // The service fills p_iTotalMan for the current hjalriria.
         CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ objLayer = ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_InfMenagementServer_IWcf.Inf_clsInfectionReportServ>();
            return objLayer.m_lngGetTotalMan(objPrincipal, out p_iTotalMan, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR.Trim());
        }
    }
}
