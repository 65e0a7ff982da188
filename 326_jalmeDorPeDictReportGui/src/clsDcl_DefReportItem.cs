/*
 * Forwards report-item and report-definition requests to remote services and holds no state, so
 * its methods can be called in any order. Reads and the existence check go to
 * Inf_clsPeTransSupported_Svc, while adds, updates and deletes go to Inf_clsDefReportItem_Svc.
 * Each method returns a long code, and any data arrives in out or ref parameters filled by the
 * service.
 */
using System.Data;

namespace jalmeDor.Pe.Dict.Report.Gui
{
    /// <summary>
    /// Thin client for report item sets. Each call creates a new service proxy, appends the current
    /// hjalriria's ID as the last argument and returns the service's result unchanged.
    /// </summary>
    public class clsDcl_DefReportItem : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region . 获取项目绩效评估项 .

        /// <summary>
        /// Fills a DataTable of items from the transfer service; the caller receives whatever table
        /// the service assigns to the out parameter.
        /// </summary>
        public long m_lngGetPEItems(out System.Data.DataTable dtPEItems)
        {

            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetPEItems(out dtPEItems, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion

        public clsDcl_DefReportItem(){}


        

        //根据编码项选择项目列表
        public long m_lngGetReportItem(out jalmeDor.Pe.ValueObject.clsPEDefReportItem_VO[] p_objVOArr, string p_strID)
        {
            // p_strID goes to the service unchanged, ahead of the hjalriria ID, and the matching
            // report items come back through the out array.
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetReportItem(out p_objVOArr, p_strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Both VOs are forwarded in the given order. This overload is chosen when the first
        /// argument is a report-item VO; the other m_lngUpdateData takes a string ID and a report
        /// VO.
        /// </summary>
        public long m_lngUpdateData(jalmeDor.Pe.ValueObject.clsPEDefReportItem_VO tmpVO, jalmeDor.Pe.ValueObject.clsPEDefReportItem_VO p_objVO)
        {

            global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc>();
            return pe.m_lngUpdateData(tmpVO, p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngAddData(jalmeDor.Pe.ValueObject.clsPEDefReportItem_VO p_objVO)
        {

            global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc>();
            long lngRes = pe.m_lngAddData(p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Setting pe to null only clears the local reference; the result is already held in
            // lngRes.
            pe = null;
            return lngRes;
        }

        /// <summary>
        /// This overload deletes by report-item VO; the string overload further down deletes
        /// through the same service by ID.
        /// </summary>
        public long m_lngDelete(jalmeDor.Pe.ValueObject.clsPEDefReportItem_VO p_objVO)
        {

            global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc>();
            return pe.m_lngDelete(p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #region . 增加v报告项目集定义 VO判断是否已经存在 .

        /// <summary>
        /// intCount is passed by ref, so its final value is whatever the service writes back; the
        /// return value is a separate result code.
        /// </summary>
        public long lngCheckExists(jalmeDor.Pe.ValueObject.clsPEDefReportItem_VO p_objVO, ref int intCount)
        {
            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            long lngRes = pe.lngCheckExists(p_objVO, ref intCount,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            pe = null;
            return lngRes;
        }

        #endregion

        #region . 报告集项目定义VO处理 .

        /// <summary>
        /// Adds a report definition VO (clsPEReport_VO), as distinct from the report-item VOs
        /// handled above.
        /// </summary>
        public long m_lngAddReportDef(jalmeDor.Pe.ValueObject.clsPEReport_VO p_objVO)
        {
            global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc>();
            long ll= pe.m_lngAddReportDef(p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            pe = null;
            return ll;
        }

        /// <summary>
        /// The m_lngUpdateData overload for report definitions: a string first argument selects
        /// this version, and the ID is sent before the VO.
        /// </summary>
        public long m_lngUpdateData(string p_strID, jalmeDor.Pe.ValueObject.clsPEReport_VO p_objVO)
        {
            global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc>();
            long ll= pe.m_lngUpdateData(p_strID, p_objVO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            pe = null;
            return ll;
           
        }

        /// <summary>
        /// Loads the report definitions for the current hjalriria into the out array through the
        /// transfer service.
        /// </summary>
        public long m_lngGetReportDef(out jalmeDor.Pe.ValueObject.clsPEReport_VO[] p_objVOArr)
        {

            global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsPeTransSupported_Svc>();
            return pe.m_lngGetReportDef(out p_objVOArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Deletes by ID string within the report-definition region; the VO overload above handles
        /// report items.
        /// </summary>
        public long m_lngDelete(string p_strID)
        {

            global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc pe = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Pe.Dict.Report.Svc.Inf_clsDefReportItem_Svc>();
            return pe.m_lngDelete(p_strID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        #endregion


    }
}
