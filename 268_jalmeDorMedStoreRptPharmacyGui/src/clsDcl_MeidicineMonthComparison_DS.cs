/*
 * Data access for the monthly medicine in/out comparison (入出库对比). Every method builds a fresh
 * service proxy per call, forwards its arguments with the global hjalriria ID, and returns the
 * service's long status while the data arrives through out parameters. Three services are used:
 * the inventory-record service for the medicine lookup, the account-period service for the put and
 * send detail queries, and the public service to map a store ID to a department ID. No state is
 * kept between calls, so the methods can be called in any order.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui {
    /// <summary>
    /// 读取药品月份入出库对比D层
    /// </summary>
    internal class clsDcl_MeidicineMonthComparison_DS : clsDomainController_Base 
    {
        #region 读取药品接口

        /// <summary>
        /// 加载药品
        /// </summary>
        /// <param name="p_blnIsDrugStore">是否查询药房</param>
        /// <param name="p_blnByStorageID">是否根据库房ID查询药品库存</param>
        /// <param name="p_strAssistCode">拼音码</param>
        /// <param name="p_strStorageID">库房或药房ID</param>
        /// <param name="p_dtbMedicine">药品</param>
        public long m_lngGetBaseMedicine(bool p_blnIsDrugStore, bool p_blnByStorageID,
            string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            // Unlike some sibling controllers, the out table is not created beforehand; it is
            // assigned only by whichever service call runs.
            long lngRes = 0;
         
                Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInventoryRecord_Supported_SVC clsWS_MS_QB =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsInventoryRecord_Supported_SVC>();
                // p_blnIsDrugStore picks the pharmacy (药房) operations. When it is false, the
                // general m_lngGetBaseMedicine is used and p_blnByStorageID has no effect.
                if (p_blnIsDrugStore)
                {
                    // For a pharmacy, p_blnByStorageID decides whether p_strStorageID is handled
                    // as a storage ID or as a department ID; the same string is sent either way.
                    if (p_blnByStorageID)
                    {
                        lngRes = clsWS_MS_QB.m_lngGetBaseMedicineForDrugStoreByStorageID(
                            this.objPrincipal, p_strAssistCode,
                            p_strStorageID, out p_dtbMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                    else
                    {
                        lngRes = clsWS_MS_QB.m_lngGetBaseMedicineForDrugStoreByDeptID(
                            this.objPrincipal, p_strAssistCode,
                            p_strStorageID, out p_dtbMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    }
                }
                else
                {
                    lngRes = clsWS_MS_QB.m_lngGetBaseMedicine(
                        this.objPrincipal, p_strAssistCode,p_strStorageID, out p_dtbMedicine,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
         
            return lngRes;
        }
        #endregion


        #region "接口版本保留计算方法"

            /// <summary>
            /// One call fills two result tables. This request sends no principal, only the dates,
            /// the store, the medicine filter and the hjalriria ID.
            /// </summary>
            internal long m_lngQueryPutMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId,
            bool p_blnIsCode, string p_strMedicine, out DataTable p_dtResult1, out DataTable p_dtResult2)
        {
            long lngRes = 0;
               Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC clsWS_QB =
            clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC>();
                lngRes = clsWS_QB.m_lngQueryPutMedicineDetail(p_dtBegin, p_dtEnd, p_strDrugStoreId,
                    p_blnIsCode, p_strMedicine, out p_dtResult1, out p_dtResult2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        internal long m_lngGetDeptID(string p_strStoreId, out string p_strDeptId)
        {
            long lngRes = 0;
                Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC objProxy = 
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsMS_Public_Supported_SVC>();
                // The principal slot is passed as null here, unlike the medicine lookup above, so
                // only the store ID and the hjalriria ID go with the request.
                lngRes = objProxy.m_lngGetDeptID(null, p_strStoreId, out p_strDeptId, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        internal long m_lngQuerySendMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId,
            bool p_blnIsCode, string p_strMedicine, out DataTable p_dtResult1, out DataTable p_dtResult2)
        {
            long lngRes = 0;

                Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC clsWS_QB =
                    clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsAccountPeriod_Supported_SVC>();

              // Takes the same arguments as m_lngQueryPutMedicineDetail and, like it, sends no
              // principal, but calls the send-detail operation; p_blnIsCode and p_strMedicine are
              // forwarded as they are.
              lngRes = clsWS_QB.m_lngQuerySendMedicineDetail(
                p_dtBegin, p_dtEnd, p_strDrugStoreId, p_blnIsCode, p_strMedicine, out p_dtResult1, out p_dtResult2, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #endregion
    }
}
