using System;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;



namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsDcl_DrugDetailQuery : clsDomainController_Base
    {
        public clsDcl_DrugDetailQuery()
        {
        }
        /// <summary>
        /// 药品出入库明细查询
        /// </summary>
        /// <param name="strStorageId">药房药库ID</param>
        /// <param name="dtBeginTimes">开始时间</param>
        /// <param name="dtEndTimes">结束时间</param>
        /// <param name="strQueryType">查询类型</param>
        /// <param name="dtResult">查询结果</param>
        /// <param name="p_lngResult">返回结果</param>
        /// <returns>操作状态flag</returns>
        public long m_lngDrugDetailQuery(string strStorageId, DateTime dtBeginTimes, DateTime dtEndTimes, string strQueryType, out DataTable dtResult, out long p_lngResult)
        {
            long IntResult = 0;
            // Goes through the surgery consumption service interface, with a new proxy per call,
            // scoped to the current hjalriria id.
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsConsumptionStatisticsSurgery_SVC m_objDrugStoreQueryService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsConsumptionStatisticsSurgery_SVC>();
            IntResult = m_objDrugStoreQueryService.m_lngDrugDetailQuery(strStorageId, dtBeginTimes, dtEndTimes, strQueryType, out dtResult, out p_lngResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return IntResult;
        }
    }
}
