/*
 * Collects the data for the all-inventory-account report from the public drug-store service: the
 * database date, stores, medicines and medicine types, inbound and outbound movements, recipe and
 * put figures, and stock-check totals. Each method creates its own proxy through
 * clsServiceProxyFactory and returns the service's long result code, with the data in an out
 * DataTable. Calls share no state and can be made in any order. Only the two
 * m_lngGetStorageInfoWithStoreID overloads do work of their own: they join the inbound and
 * outbound tables into one result.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Med.Store.Rpt.Custom.Gui;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// Every lookup here is scoped to the hjalriria held in clsGlobalValueTool.m_OblGlobalHjalriria,
    /// so that global must be set before any call. A new service proxy is created for each call.
    /// </summary>
    public class clsDcl_AllInventoryAccount : clsDomainController_Base
    {

        /// <summary>
        /// Reads the date from the database through the public service instead of the local machine
        /// clock.
        /// </summary>
        public DateTime m_datGetDataBaseDate()
        {
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_datGetDataBaseDate();
        }

        /// <summary>
        /// 得到药库药柜
        /// </summary>
        /// <returns>得到药库药柜</returns>
        public long m_lngGetMedstoreInfo(out DataTable p_dtbResult)
        {
            // The store list is filtered by the hjalriria alone, and the service's result code is
            // passed back unchanged.
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetMedStoreInfo(out p_dtbResult,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 得到药品信息
        /// </summary>
        /// <returns>得到药品信息</returns>
        public long m_lngGetMedInfoByStoreID(string p_strDrugStoreID, string[] p_strType,DateTime p_datBeginDate,DateTime p_datEndDate, out DataTable p_dtbResult)
        {
            // The type codes and the date range go to the service as given. The table holds
            // whatever medicines match them for this store.
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetMedInfoByStoreID(p_strDrugStoreID, p_strType, p_datBeginDate, p_datEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 得到药品类型
        /// </summary>
        /// <returns>得到药品类型</returns>
        public long m_lngGetMedTypeInfoWithStoreID(string p_strDrugStoreID, string[] p_strType ,out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetMedTypeInfoWithStoreID(p_strDrugStoreID, p_strType, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Returns the settings rows for medstoreID and reads no global hjalriria value.
        /// </summary>
        public long m_lngGet_t_ds_medstoreset(string hjalririaID, string medstoreID, out DataTable p_dtbResult)
        {
            // Unlike its neighbours, this takes the hjalriria ID from the caller rather than from
            // the global hjalriria.
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGet_t_ds_medstoreset(hjalririaID, medstoreID, out p_dtbResult);
        }

        /// <summary>
        /// Runs the inbound and the outbound query for one store over a date range on a single
        /// proxy, then joins their tables. The default empty p_strMedicineID is sent to both
        /// queries as it is.
        /// </summary>
        public long m_lngGetStorageInfoWithStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strMedicineID = "")
        {
            // Starting from an empty, non-null table means the caller gets an empty table rather
            // than null when both queries return no rows.
            p_dtbResult = new DataTable();
            DataTable dtbResultIn;
            DataTable dtbResultOut;
            Inf_clsDS_Public_Supported_SVC svcPublicDS = clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>();

            // Both queries get the same store, dates, hjalriria and medicine filter, so their rows
            // cover the same scope.
            svcPublicDS.m_lngGetInStorageInfoWithStoreID(p_strDrugStoreID, p_datBeginDate, p_datEndDate, out dtbResultIn, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strMedicineID);
            long res = svcPublicDS.m_lngGetOutStorageInfoWithStoreID(p_strDrugStoreID, p_datBeginDate, p_datEndDate, out dtbResultOut, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strMedicineID);

            // The first non-empty table becomes the result object itself, and a later one is
            // merged into it. Example: 3 inbound rows and 2 outbound rows give the inbound table
            // with 5 rows when no primary key matches rows together.
            if (dtbResultIn != null && dtbResultIn.Rows.Count > 0)
                if (p_dtbResult == null || p_dtbResult.Rows.Count <= 0)
                    p_dtbResult = dtbResultIn;
                else
                    p_dtbResult.Merge(dtbResultIn);

            // If only the outbound query returned rows, its table becomes the result and is
            // returned at once. If neither returned rows, the empty table created at the start is
            // returned.
            if (dtbResultOut != null && dtbResultOut.Rows.Count > 0)
                if (p_dtbResult == null || p_dtbResult.Rows.Count <= 0)
                {
                    p_dtbResult = dtbResultOut;
                    return res;
                }
                else
                    p_dtbResult.Merge(dtbResultOut);
            return res;
        }
        /// <summary>
        /// Uses the same in-then-out joining as the date-range overload. Here the medicines come
        /// from p_dtbMedicineInfo and only an end date bounds the queries.
        /// </summary>
        public long m_lngGetStorageInfoWithStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate, out DataTable p_dtbResult)
        {
            p_dtbResult = new DataTable();
            DataTable dtbResultIn;
            DataTable dtbResultOut;
            Inf_clsDS_Public_Supported_SVC svcPublicDS = clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>();
            svcPublicDS.m_lngGetInStorageInfoWithStoreID(p_strDrugStoreID, p_dtbMedicineInfo, p_datEndDate, out dtbResultIn, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            long res = svcPublicDS.m_lngGetOutStorageInfoWithStoreID(p_strDrugStoreID, p_dtbMedicineInfo, p_datEndDate, out dtbResultOut,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            // Follows the same rule as above: the first non-empty table is kept and the other is
            // merged into it.
            if (dtbResultIn!=null&&dtbResultIn.Rows.Count>0)
                if (p_dtbResult == null || p_dtbResult.Rows.Count <= 0)
                    p_dtbResult = dtbResultIn;
                else
                    p_dtbResult.Merge(dtbResultIn);

            if (dtbResultOut != null && dtbResultOut.Rows.Count > 0)
                if (p_dtbResult == null || p_dtbResult.Rows.Count <= 0)
                {
                    p_dtbResult = dtbResultOut;
                    return res;
                }
                else
                    p_dtbResult.Merge(dtbResultOut);
            return res;
        }
        /// <summary>
        /// Both type-code arrays go to the service in one call, and one table comes back.
        /// </summary>
        public long m_lngGetImpAndExpTypeInfo(string[] p_arrInStorage, string[] p_arrOutStorage, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetImpAndExpTypeInfo(p_arrInStorage, p_arrOutStorage, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Unlike the storage overloads, the recipe and put data comes from a single service call,
        /// so no merging is done here.
        /// </summary>
        public long m_lngGetRecipeAndPutInfoByStoreID(string p_strDrugStoreID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strMedicineID = "")
        {
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetRecipeAndPutInfoByStoreID(p_strDrugStoreID, p_datBeginDate, p_datEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strMedicineID);
        }
        /// <summary>
        /// This overload is keyed by a medicine table and an end date instead of a date range and
        /// one medicine ID.
        /// </summary>
        public long m_lngGetRecipeAndPutInfoByStoreID(string p_strDrugStoreID, DataTable p_dtbMedicineInfo, DateTime p_datEndDate, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetRecipeAndPutInfoByStoreID(p_strDrugStoreID, p_dtbMedicineInfo, p_datEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// p_strMedArr is one string, not an array, and is passed on unchanged with the begin date.
        /// </summary>
        public long m_lngGetCheckGross(DateTime p_datBeginDate, string p_strMedArr, out DataTable p_dtbResult)
        {
            // Here the hjalriria ID goes before p_strMedArr, unlike the other calls, where it comes
            // last.
            return clsServiceProxyFactory.Create<Inf_clsDS_Public_Supported_SVC>().m_lngGetCheckGross(p_datBeginDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,p_strMedArr, out p_dtbResult);
        }
    }
}
