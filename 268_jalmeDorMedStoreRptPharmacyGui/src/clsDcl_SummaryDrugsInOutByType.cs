/*
 * Fetches purchase, sale and stock reports for one drug store from a remote report service, along
 * with the account periods and ledger SEQ values those reports need. Each method holds no state:
 * it creates a fresh proxy, evaluates the inherited objPrincipal and the global hjalriria ID as
 * arguments, and hands back whatever code and out value the service produces. The summary calls
 * take a SEQ plus an account ID, while the four inventory calls take an account ID plus a date
 * range and send no principal. Store-to-department and medicine-type lookups go to a second,
 * public support interface. Any exception from creating the proxy or from the call itself reaches
 * the caller.
 */
using System;
using System.Windows.Forms;

using jalmeDor;
using com.obsania.jalmeDor.gui.HIS;

using com.obsania.Utility;
using com.obsania.jalmeDor.middletier;
using com.obsania.jalmeDor.middletier.HIS;
using com.obsania.jalmeDor.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Tools;
using jalmeDor.Base.ObjectGenerator;
using Ins.RENLERA.Gui;

using jalmeDor.Med.ValueObject;
using jalmeDor.Base.Gui;

using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;




namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Client wrapper for the stock in/out (purchase, sale and inventory) reports and their
    /// accounting-period lookups. Every call adds the current hjalriria ID, and result codes are
    /// passed through without interpretation.
    /// </summary>
    public class clsDcl_SummaryDrugsInOutByType : clsDomainController_Base
    {
        #region 进销存报表方法
        /// <summary>
        /// The SEQ and account ID are used as given, and nothing here checks them against each
        /// other. m_lngGetEndAccountFirstSEQ is the only method in this class that yields a SEQ
        /// value.
        /// </summary>
        internal long m_lngGetSummaryDrugsInOutByType(string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strAccountID, out m_clsDS_Account_Report p_accountVO)
        {
            long lngRes = 0;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // The service arguments follow this method's parameters one to one, with the principal
            // first and the hjalriria ID last. Both DateTime values share a type, so swapping
            // start and end would still compile.
            lngRes = l_Supported_Svc.m_lngGetSummaryDrugsInOutByType(objPrincipal, p_strStorageID, p_dtmStartTime, p_dtmEndTime, p_lngSEQ, p_strAccountID, out p_accountVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获得进销存日报表
        /// </summary>
        /// <param name="p_strStorageID"></param>
        /// <param name="p_dtmStartTime"></param>
        /// <param name="p_dtmEndTime"></param>
        /// <param name="p_lngSEQ"></param>
        /// <param name="p_strMedicineType"></param>
        /// <param name="p_strAccountID"></param>
        /// <param name="p_accountVO"></param>
        /// <returns></returns>
        internal long m_lngGetSummaryDrugsInOutwithType(string p_strStorageID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, long p_lngSEQ, string p_strMedicineType, string p_strAccountID, out m_clsDS_Account_Report p_accountVO)
        {
            long lngRes = 0;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // This differs from m_lngGetSummaryDrugsInOutByType only by p_strMedicineType, which
            // sits between the SEQ and the account ID. The two strings are adjacent, so passing
            // them in the wrong order raises no error here.
            lngRes = l_Supported_Svc.m_lngGetSummaryDrugsInOutwithType(objPrincipal, p_strStorageID, p_dtmStartTime, p_dtmEndTime, p_lngSEQ, p_strMedicineType, p_strAccountID, out p_accountVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 获得药品库房的会计期
        /// </summary>
        /// <param name="p_strDrugStoreID">药品库房id</param>
        /// <param name="p_objAccountData">会计期VO</param>
        /// <returns></returns>
        internal long m_lngGetAccountPeriod(string p_strDrugStoreID, out clsDS_AccountPeriodVO[] p_objAccountData)
        {
            long lngRes = 0;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // The array of period objects is returned exactly as the service builds it. This
            // wrapper does not sort or filter it, and it does not check it for null or for zero
            // length.
            lngRes = l_Supported_Svc.m_lngGetAccountPeriod(objPrincipal, p_strDrugStoreID, out p_objAccountData, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 根据库房项目ID获取科室ID
        /// </summary>
        /// <param name="p_strDrugStoreID"></param>
        /// <param name="p_strDeptID"></param>
        /// <returns></returns>
        internal long m_lngGetDeptIDForStore(string p_strDrugStoreID, out string p_strDeptID)
        {
            long lngRes = 0;
            // This is the only method in the first region that calls the public support service
            // instead of the in/out summary service.
            Inf_clsMS_Public_Supported_SVC l_Supported_Svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            return lngRes = l_Supported_Svc.m_lngGetDeptIDForStore(objPrincipal, p_strDrugStoreID, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// 取得cbo使用的账本ID的begin 和end帐的 期末SEQ
        /// </summary>
        /// <param name="p_strAccountID">账本ID</param>
        /// <param name="p_strDeptID">药品库房ID</param>
        /// <param name="p_lngSEQ">出参，begin 和end帐的 期末SEQ</param>
        /// <returns></returns>
        public long m_lngGetEndAccountFirstSEQ(string p_strAccountID, string p_strDeptID, out long p_lngSEQ)
        {
            long lngRes = -1;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // The account ID is sent before the department ID, and both are forwarded unchanged.
            // The SEQ comes back only through the out parameter, and the return value carries the
            // service's code.
            lngRes = l_Supported_Svc.m_lngGetEndAccountFirstSEQ(objPrincipal, p_strAccountID, p_strDeptID, out p_lngSEQ, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion

        #region 针对精神麻醉药品进销存

        /// <summary>
        /// The result is an array of medicine type value objects rather than a DataTable, so
        /// callers read typed fields instead of column names.
        /// </summary>
        public long m_lngGetResultByConditionMedicineType(out clsValue_MedicineType_VO[] p_objResultArr)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC l_Supported_Svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // The medicine type list is limited only by the current hjalriria, and no store filter
            // is sent.
            lngRes = l_Supported_Svc.m_lngGetMedicineTypeData(objPrincipal, out p_objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
        #endregion


        #region 进销存报表方法（新增回传对象所有属性用于重新打印）
        /// <summary>
        /// The four inventory methods share one signature and differ only in the service method
        /// they call. None of them sends objPrincipal, so the service receives just the storage ID,
        /// account ID, date range and hjalriria ID.
        /// </summary>
        public long m_lngGetInventory_Western(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO)
        {
            long lngRes = -1;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // The whole report object comes back through RtVO rather than as a DataTable, so every
            // property the service fills is available to the caller.
            lngRes = l_Supported_Svc.m_lngGetInventory_Western(p_strStorageID, p_strAccountID, p_dtmStartTime, p_dtmEndTime, out RtVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetInventory_Center(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO)
        {
            long lngRes = -1;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // This takes the same inputs as m_lngGetInventory_Western, and only the service method
            // differs. Calling the wrong variant produces no error in this class.
            lngRes = l_Supported_Svc.m_lngGetInventory_Center(p_strStorageID, p_strAccountID, p_dtmStartTime, p_dtmEndTime, out RtVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetInventory_ChineseMedicine(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO)
        {
            long lngRes = -1;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // This has the same argument order as the other inventory variants. Any change to the
            // shared inputs must be repeated in all four methods.
            lngRes = l_Supported_Svc.m_lngGetInventory_ChineseMedicine(p_strStorageID, p_strAccountID, p_dtmStartTime, p_dtmEndTime, out RtVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        public long m_lngGetInventory_Medicine(string p_strStorageID, string p_strAccountID, DateTime p_dtmStartTime, DateTime p_dtmEndTime, out m_clsDS_Account_Report RtVO)
        {
            long lngRes = -1;
            Inf_clsSummaryDrugsInOutByTypeSVC l_Supported_Svc = (Inf_clsSummaryDrugsInOutByTypeSVC)clsServiceProxyFactory.Create<Inf_clsSummaryDrugsInOutByTypeSVC>();
            // The -1 start value is replaced by the service's code before it is returned, as in
            // the other three inventory methods.
            lngRes = l_Supported_Svc.m_lngGetInventory_Medicine(p_strStorageID, p_strAccountID, p_dtmStartTime, p_dtmEndTime, out RtVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        #endregion

    }
}
