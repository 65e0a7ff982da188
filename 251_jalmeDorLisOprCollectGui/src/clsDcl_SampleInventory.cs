using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using System.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Opr.Collect.Gui
{
    /// <summary>
    /// Inventory controller. Unlike the other controllers it has no base class. Each method creates
    /// its own proxy and passes the current hjalriria ID.
    /// </summary>
    internal class clsDcl_SampleInventory
    {

        /// <summary>
        /// 方法一：样本盘点
        /// </summary>
        /// <param name="p_strInvenBarcode"></param>
        /// <param name="p_strBarcode"></param>
        /// <returns></returns>
        public long m_lngInsertInventory(string p_strInvenBarcode, string p_strOperator,
            clsSample_Inventory_VO[] p_objSampleInventoryArr, out string p_strBarcode)
        {
            // A barcode comes back through p_strBarcode. In the service call, the hjalriria ID sits
            // between the operator and the inventory array.
            Inf_clsLisSampleInventorySvc l_objSampleInventoryService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisSampleInventorySvc>();
            return l_objSampleInventoryService.m_lngInsertInventory(p_strInvenBarcode, p_strOperator,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, 
                p_objSampleInventoryArr, out p_strBarcode);

        }

        /// <summary>
        /// 方法二：样本盘点查询
        /// </summary>
        /// <param name="p_strDateFrom"></param>
        /// <param name="p_strDateTo"></param>
        /// <param name="p_strBarcode"></param>
        /// <returns></returns>
        public long m_lngQueryInventoryInfo(string p_strDateFrom, string p_strDateTo,
            string p_strBarcode, out DataTable p_dtResult)
        {
            // There are two overloads of m_lngQueryInventoryInfo: this one filters by date range
            // and barcode, the next by barcode only. Both call a service method of the same name.
            Inf_clsLisSampleInventoryQuerySvc l_objSampleInventoryService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisSampleInventoryQuerySvc>();
            return l_objSampleInventoryService.m_lngQueryInventoryInfo(p_strDateFrom, p_strDateTo,
                p_strBarcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_dtResult);

        }

        /// <summary>
        /// 方法三：样本盘点查询有效条码
        /// </summary>
        /// <param name="p_strBarcode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngQueryInventoryInfo(string p_strBarcode, out DataTable p_dtResult)
        {
            Inf_clsLisSampleInventoryQuerySvc l_objSampleInventoryService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisSampleInventoryQuerySvc>();
            return l_objSampleInventoryService.m_lngQueryInventoryInfo(p_strBarcode, 
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_dtResult);

        }

        /// <summary>
        /// 方法四：样本盘点，查询未盘点样本
        /// </summary>
        /// <param name="p_strBarcode"></param>
        /// <param name="p_objSampleInfo"></param>
        /// <returns></returns>
        public long m_lngSampleInfoByBarcode(string p_strBarcode, out clsSampleInfo p_objSampleInfo)
        {
            // The result is a single clsSampleInfo rather than a table, so one barcode yields at
            // most one sample object.
            Inf_clsLisSampleInventoryQuerySvc l_objSampleInventoryService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisSampleInventoryQuerySvc>();
            return l_objSampleInventoryService.m_lngSampleInfoByBarcode(p_strBarcode,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                out p_objSampleInfo);

        }

        /// <summary>
        /// 方法五：样本盘点，查询盘点打印需要的数据
        /// </summary>
        /// <param name="p_strBarcode"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngQueyInventoryBarcodeInfo(string p_strBarcode, out DataTable p_dtResult)
        {
            Inf_clsLisSampleInventoryQuerySvc l_objSampleInventoryService = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsLisSampleInventoryQuerySvc>();
            return l_objSampleInventoryService.m_lngQueyInventoryBarcodeInfo(p_strBarcode, 
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtResult);

        }


    }
}
