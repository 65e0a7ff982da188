/*
 * Client-side wrappers for the report browsing screens, covering child, women's health,
 * chronic-disease and vaccination statistics, plus saving of monthly child and weak-child reports.
 * Each method asks clsServiceProxyFactory for a new proxy to one of four services: community
 * record, report browser, chronic report or bacterin definition. It passes the inherited
 * objPrincipal with its arguments and returns the server's long code and out values untouched.
 * None of these calls sends a hjalriria id. Date ranges arrive either as DateTime or as strings,
 * and strings are forwarded unparsed, so their format is whatever the server expects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem
{   /// <summary>
    /// 报表浏览
    /// </summary>

    class clsDcl_ReportBroswer  : clsDomainController_Base
    {
        internal long m_lngGetCSCodeAndName(out DataTable p_dataTable)
        {
            CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityRecordServ l_ProxyServicel = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_HealthRecordSVC_IWcf.Inf_clsCommunityRecordServ>();
            // This is the only method here that uses the community record service; the whole
            // result arrives as one DataTable.
            return l_ProxyServicel.m_lngGetCSCodeAndName(objPrincipal, out p_dataTable);
        }
       /// <summary>
       /// 查询儿童月报7岁以下表
       /// </summary>
       /// <param name="p_dataTable"></param>
       /// <returns></returns>
        internal long m_lngStatChildLessThanSeven(out DataTable[] p_dataTable)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // The server method called is m_lngStatChildLessThanSevenAge. Its result is an array
            // of DataTables, so one call can return more than one table.
            return l_clsServer.m_lngStatChildLessThanSevenAge(this.objPrincipal,out p_dataTable);
        }

        /// <summary>
        /// 查询生长发育评价
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        internal long m_lngGetGrowthAppraise(out DataTable p_dtbResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // The principal is the only argument, so any filtering or period selection happens on
            // the server.
            return l_clsServer.m_lngGetGrowthAppraise(this.objPrincipal, out p_dtbResult);
        }

        /// <summary>
        /// 妇女保健月报-妇女体检查记表
        /// </summary>
        /// <param name="p_dtStart">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetWomanCheckRegister(DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dtbResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Both DateTime bounds are forwarded unchanged. Nothing here checks that the start
            // comes before the end.
            return l_clsServer.m_lngGetWomanCheckRegister(this.objPrincipal,p_dtStart,p_dtEnd, out p_dtbResult);
        }

        /// <summary>
        /// 查询报表-喂养情况
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        internal long m_lngGetFeedSituation(out DataTable p_dtbResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Like the growth appraisal query, only the principal is sent and the server returns
            // the whole table.
            return l_clsServer.m_lngGetFeedSituation(this.objPrincipal, out p_dtbResult);
        }


        /// <summary>
        /// 查询管理情况统计
        /// </summary>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        internal long m_lngGetSystemManageStatistics(out DataTable p_dtbResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            return l_clsServer.m_lngGetSystemManageStatistics(this.objPrincipal, out p_dtbResult);

        }

        /// <summary>
        /// 统计产妇访视结果统计表
        /// </summary>
        /// <param name="p_intYear">年份</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetWomanHealthManage(int p_intYear,out DataTable p_dtbResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // p_intYear is sent without a range check, so a value such as 0 or a future year
            // reaches the server as it is.
            return l_clsServer.m_lngGetWomanHealthManage(this.objPrincipal, p_intYear, out p_dtbResult);
        }
      
        /// <summary>
        /// 统计儿童保健工作
        /// </summary>
        /// <param name="p_dtStart">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetChildHealthWork(DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dtbResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Same DateTime range contract as m_lngGetWomanCheckRegister: both bounds are
            // forwarded and their order is not checked.
            return l_clsServer.m_lngGetChildHealthWork(this.objPrincipal,p_dtStart,p_dtEnd, out p_dtbResult);
        }

        /// <summary>
        /// 查询所有报表定义的报表名称列表
        /// </summary>
        /// <param name="p_strClassName">报表处理类的名称</param>
        /// <param name="p_strOperName">报表处理类中操作方法的名称</param>
        /// <param name="p_strReporList">报表名称列表</param>
        /// <returns></returns>
        public long m_lngGetReportsNameList(string p_strClassName, string p_strOperName, out List<string[]> p_strReporList)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // The class name and operation name are passed as plain strings. Each entry of the
            // returned list is a string array whose layout is set by the server.
            return l_clsServer.m_lngGetReportsNameList(this.objPrincipal, p_strClassName,p_strOperName,out p_strReporList);
        }

        /// <summary>
        /// 查询儿童月报
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        internal long m_mthGetChildReportByMonth(string p_strStartDat,string p_strEndDat,out  clsChildReportByMonth_VO p_objResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Uses the m_mth prefix but returns a long code like the other methods, and the date
            // strings are forwarded unparsed. The filled clsChildReportByMonth_VO is the type that
            // m_lngSaveChildReportByMonth accepts, so a queried report can be edited and saved.
            return l_clsServer.m_mthGetChildReportByMonth(this.objPrincipal,p_strStartDat,p_strEndDat,out p_objResult);
        }

        /// <summary>
        /// 保存儿童月报
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngSaveChildReportByMonth(clsChildReportByMonth_VO p_objRecord)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Sends the whole VO in one call and does not check it for null here. The server's
            // return code is the only sign of whether the save worked.
            return l_clsServer.m_lngSaveChildReportByMonth(this.objPrincipal,p_objRecord);
        }
        /// <summary>
        /// 根据统计时间查询儿童月报
        /// </summary>
        /// <param name="p_strStaticDate"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngGetChildReportByMonth(string p_strStaticDate, out clsChildReportByMonth_VO p_objRecord)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Looks up by a single statistics date string instead of a start/end range, and fills
            // the same VO type as m_mthGetChildReportByMonth.
            return l_clsServer.m_lngGetChildReportByMonth(this.objPrincipal,p_strStaticDate,out p_objRecord);
        }


        /// <summary>
        /// 体弱儿管理检查月报
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngPageMentCheckedStatic(string p_strStartDat, string p_strEndDat, out clsPagementCheckedStatic_VO p_objRecord)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Both date strings are forwarded. The resulting clsPagementCheckedStatic_VO is the
            // type m_lngSavePageMentCheckedStatic accepts.
            return l_clsServer.m_lngPageMentCheckedStatic(this.objPrincipal,p_strStartDat,p_strEndDat,out p_objRecord);
        }

        /// <summary>
        /// 查询体弱儿月报
        /// </summary>
        /// <param name="p_strStartDat">开始日期</param>
        /// <param name="p_strEndDat">结束日期</param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        internal long m_lngGetPageMentCheckedStatic(string p_strStartDat, string p_strEndDat, out clsPagementCheckedStatic_VO p_objResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Fills the same VO type as m_lngPageMentCheckedStatic, but through a different server
            // method.
            return l_clsServer.m_lngGetPageMentCheckedStatic(this.objPrincipal,p_strStartDat,out p_objResult);
        }

        /// <summary>
        /// 保存体弱儿报表
        /// </summary>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        internal long m_lngSavePageMentCheckedStatic(clsPagementCheckedStatic_VO p_objRecord)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ l_clsServer = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>();
            // Saves a clsPagementCheckedStatic_VO through the report browser service. Only the
            // returned long tells the caller how the save went.
            return l_clsServer.m_lngSavePageMentCheckedStatic(this.objPrincipal,p_objRecord);
        }


        #region 慢病需要管理人数统计
        /// <summary>
        /// 慢病需要管理人数统计
        /// </summary>
        /// <param name="p_strStratDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQueryChronicNeedVisits(string p_strStratDat, string p_strEndDat, out DataTable p_dtResult)
        {
            
            // The proxy is created and used in one expression with no local variable. Otherwise
            // the call works like the other wrappers.
            return jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsReportBrowserServ>().m_lngQueryChronicNeedVisits(this.objPrincipal,p_strStratDat, p_strEndDat, out p_dtResult);
        }
        #endregion 慢病需要管理人数统计

        #region 统计慢病各个社区患病信息
        /// <summary>
        /// 获取所有社区
        /// </summary>
        /// <param name="p_strResultArr"></param>
        /// <returns></returns>
        internal long m_lngGetAllCommunity(out string[] p_strResultArr)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicsReportServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicsReportServ>();
            // Calls to the chronic report service take no hjalriria id. The community list is
            // whatever the server holds.
            return l_service.m_lngGetAllCommunity(objPrincipal, out p_strResultArr);
        }

        /// <summary>
        /// 查询指定时间之前的慢病病例数，目前模块一中的慢病病例
        /// </summary>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQueryChronicsByArea(string p_strEndDat, out  DataTable p_dtResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicsReportServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicsReportServ>();
            // Unlike m_lngQueryHasChrinicsByArea, only an upper date bound is sent here.
            return l_service.m_lngQueryChronicsByArea(objPrincipal, p_strEndDat, out p_dtResult);
        }

        /// <summary>
        /// 查询本月比之前多的慢病病例
        /// </summary>
        /// <param name="p_strStartDat">月份开始时间</param>
        /// <param name="p_strEndDat">月份结束时间</param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngQueryHasChrinicsByArea(string p_strStartDat, string p_strEndDat, out  DataTable p_dtResult)
        {
            CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicsReportServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunityModule_ChronicDiseasesServer_IWcf.Inf_clsChronicsReportServ>();
            // Takes the start and end strings of one period and forwards both unparsed to the
            // chronic report service.
            return l_service.m_lngQueryHasChrinicsByArea(objPrincipal, p_strStartDat, p_strEndDat, out p_dtResult);
        }
        #endregion 统计慢病各个社区患病信息

     
        #region 统计婴幼儿预犯预防接种情况
        internal long m_lngGetStaticsChild(string p_strStartBirthDat,string p_strEndBirthDat, out System.Data.DataTable p_dtResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // The birth-date bounds are strings passed straight to the bacterin definition
            // service. This method and the next two use that service rather than the report
            // browser service.
            return l_service.m_lngGetStaticsChild(objPrincipal,p_strStartBirthDat,p_strEndBirthDat,out p_dtResult);
        }
        #endregion 统计婴幼儿预犯预防接种情况

        #region 根据疫苗接种分类和菌苗查询婴幼儿接种记录数
        /// <summary>
        /// 根据疫苗接种分类和菌苗查询婴幼儿接种记录数
        /// </summary>
        /// <param name="p_strOculateType"></param>
        /// <param name="p_strBacterArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetOculateRecord(string p_strOculateType, string[] p_strBacterArr, out System.Data.DataTable p_dtResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // p_strOculateType and p_strBacterArr go to the server as given, including null or an
            // empty array.
            return l_service.m_lngGetOculateRecord(this.objPrincipal,p_strOculateType,p_strBacterArr, out  p_dtResult);
        }
        #endregion 根据疫苗接种分类和菌苗查询婴幼儿接种记录数

        /// <summary>
        /// 查询单位信息
        /// </summary>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        internal long m_lngGetStaticsUnit(out System.Data.DataTable p_dtResult)
        {
            CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ l_service = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<CommunitySystem_MainServer_IWcf.Inf_clsDefineBacterinServ>();
            // Takes no filter arguments; the unit table is whatever the bacterin definition
            // service returns.
            return l_service.m_lngGetStaticsUnit(this.objPrincipal, out p_dtResult);
        }
    }
}
