/*
 * Serves cls_CtlInOutStorageStatistics. m_GetDate returns inbound totals, m_GetOutDate returns
 * outbound totals, and the controller picks one by its type code. Store-to-department and
 * store-name lookups go through the shared public service with objPrincipal. The store outbound
 * statistics call goes through the surgery consumption service interface.
 */
using System;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Data access behind cls_CtlInOutStorageStatistics. Every method builds a new proxy, passes
    /// the current hjalriria id and returns the service code unchanged.
    /// </summary>
    internal class clsDcl_InOutStorageStatistics : clsDomainController_Base
    {
        /// <summary>
        /// 入库统计
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_strDrugstoreid"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_GetDate(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugstoreid, out DataTable p_dtResult)
        {
            // Initialised to -1; the service status always overwrites it.
            long lngRes = -1;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInOutStorageStatistics_SVC m_objClsStockForWarnAcct = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInOutStorageStatistics_SVC>();
            // Maps to the service's inbound method; m_GetDate's name does not say which direction
            // it queries.
            lngRes = m_objClsStockForWarnAcct.m_lngGetStatisticsDate(p_dtBegin, p_dtEnd, p_strDrugstoreid, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 出库统计
        /// </summary>
        /// <param name="p_dtBegin"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_strDrugstoreid"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_GetOutDate(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugstoreid, out DataTable p_dtResult)
        {
            long lngRes = -1;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInOutStorageStatistics_SVC m_objClsStockForWarnAcct = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInOutStorageStatistics_SVC>();
            // Same arguments as m_GetDate, but maps to the outbound statistics method.
            lngRes = m_objClsStockForWarnAcct.m_lngGetStatisticsOutDate(p_dtBegin, p_dtEnd, p_strDrugstoreid, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        /// <summary>
        /// 药剂科室统计报表支持
        /// 依据药房Id查询所在科室
        /// </summary>
        /// <param name="m_strStorageID">药房ID</param>
        /// <param name="m_strDeptID">科室id</param>
        /// <returns>科室id</returns>
        internal long m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            long intRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // The only shown method here that reaches objPrincipal through this.
            intRes = svc.m_lngGetDeptIDForStore(this.objPrincipal, m_strStorageID, out m_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return intRes;
        }
        /// <summary>
        /// 取药房名字
        /// </summary>
        /// <param name="m_strStorageID">药房id</param>
        /// <param name="p_strStoreRoomName">药房名字</param>
        /// <returns>药房名字</returns>
        internal long m_lngGetDrugStoreRoomName(string m_strStorageID, out string p_strStoreRoomName)
        {
            long intRes = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
            // Passes the same objPrincipal, here without the this prefix.
            intRes = svc.m_lngGetDrugStoreRoomName(objPrincipal, m_strStorageID, out p_strStoreRoomName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return intRes;
        }

        /// <summary>
        /// 出库统计药库
        /// </summary>
        /// <param name="p_dtBegin">开始日期</param>
        /// <param name="p_dtEnd">结束日期</param>
        /// <param name="p_strDrugStore">药房id</param>
        /// <param name="p_strOutStoreType">出库类型 药库到药房</param>
        /// <param name="p_dtResult">统计结果</param>
        /// <returns></returns>
        public long m_lngOutStorageStatistics_DrugStore(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStore, string p_strOutStoreType, out DataTable p_dtResult)
        {
            // Returns the status from the consumption service; the table comes back through
            // p_dtResult.
            long IntResult = 0;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsConsumptionStatisticsSurgery_SVC m_objClsOutStorageStatistics = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsConsumptionStatisticsSurgery_SVC>();
            // The outbound type string is passed through as given, after the store id.
            IntResult = m_objClsOutStorageStatistics.m_lngOutStorageStatistics_DrugStore(p_dtBegin, p_dtEnd, p_strDrugStore, p_strOutStoreType, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return IntResult;
        }
    }
}
