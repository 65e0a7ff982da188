/*
 * Collects the data behind an infusion totals report: store and department lookups, nursing units,
 * three report variants, a medicine search, and expense, vendor and medicine type lists. Calls go
 * to three service interfaces. The public support service handles store names, department IDs and
 * the hjalriria flag, the all-year report service handles nursing units and the reports, and the
 * inventory record service handles medicine data. The department ID from m_lngGetDeptIDForStore
 * and the flag from m_lngCheckIsHjalriria match, by name and type, the p_strDrugStoreDeptID and
 * p_blnIsHjalriria inputs of the report methods. No field is shared besides the inherited
 * principal and the global hjalriria object.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using com.obsania.jalmeDor.gui.HIS;
using com.obsania.Utility;
using com.obsania.jalmeDor.middletier;
using com.obsania.jalmeDor.middletier.HIS;
using com.obsania.jalmeDor.ValueObject;
using com.obsania.jalmeDor.gui.Pharmacy;
using com.obsania.jalmeDor.gui.HIS;
using com.obsania.jalmeDor.middletier.Pharmacy;
using jalmeDor;
using Ins.RENLERA.Gui;

using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Tools;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;

using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// Client wrapper for the infusion totals report by nursing unit and its lookups. Each method
    /// creates its own proxy and adds the current hjalriria ID to the request.
    /// </summary>
    internal class clsDcl_TransfusionTotalReport : clsDomainController_Base
    {
        /// <summary>
        /// 根据库房显示科室ID
        /// </summary>
        /// <param name="p_strStorageID"></param>
        /// <param name="p_strDeptID"></param>
        /// <returns></returns>
        internal long m_lngGetDeptIDForStore(string p_strStorageID, out string p_strDeptID)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC l_Supported_Svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // The storage ID goes in and the department ID comes out. The report methods below
            // expect a department ID rather than a storage ID.
            return lngRes = l_Supported_Svc.m_lngGetDeptIDForStore(objPrincipal, p_strStorageID, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 根据库房ID得到库房名字
        /// </summary>
        /// <param name="p_strStorageID"></param>
        /// <param name="p_strStorageName"></param>
        /// <returns></returns>
        internal long m_lngGetDrugStoreRoomName(string p_strStorageID, out string p_strStorageName)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC l_Supported_Svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // The name arrives only through the out parameter, and this wrapper does not fall back
            // to the ID if the service supplies no name.
            return lngRes = l_Supported_Svc.m_lngGetDrugStoreRoomName(objPrincipal, p_strStorageID, out p_strStorageName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// 取出护理单元信息
        /// </summary>
        /// <param name="p_dtbUnit"></param>
        /// <returns></returns>
        internal long m_lngGetNurseUnitInfo(out DataTable p_dtbUnit)
        {
            // Nursing units come from the all-year report service, which is the same interface
            // that serves all three infusion report methods.
            long lngRes = 0;
            Inf_clsAllYearReport_Supported_SVC l_Supported_Svc = (Inf_clsAllYearReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsAllYearReport_Supported_SVC>();
            // The first service argument is sent as an empty string. Apart from that, the unit
            // table is filtered only by the current hjalriria.
            lngRes = l_Supported_Svc.m_lngGetNurserUnitInfomation(objPrincipal, "", out p_dtbUnit, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// The date bounds are passed as given, so how the range is bounded is decided by the
        /// service. p_blnIsHjalriria is forwarded right after the principal.
        /// </summary>
        internal long m_lngGetTransfusionTotalReport(bool p_blnIsHjalriria, string p_strDrugStoreDeptID, string p_strMedicineID, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strNurseUnit, out DataTable p_dtbReport)
        {
            long lngRes = 0;
            Inf_clsAllYearReport_Supported_SVC l_Supported_Svc = (Inf_clsAllYearReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsAllYearReport_Supported_SVC>();
            // Only this variant takes p_blnIsHjalriria, a medicine ID and a nursing unit. The
            // outpatient and emergency variants below take just the department and the date range.
            lngRes = l_Supported_Svc.m_lngGetTransfusionTotalReport(objPrincipal, p_blnIsHjalriria, p_strDrugStoreDeptID, p_strMedicineID, p_dtmBegin, p_dtmEnd, p_strNurseUnit, out p_dtbReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        internal long m_lngGetTransfusionTotalReportForOutPatient(string p_strDrugStoreDeptID, DateTime p_dtmBegin,
            DateTime p_dtmEnd, out DataTable p_dtbReport)
        {
            long lngRes = 0;
            Inf_clsAllYearReport_Supported_SVC l_Supported_Svc = (Inf_clsAllYearReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsAllYearReport_Supported_SVC>();
            // This uses the same service as m_lngGetTransfusionTotalReport but a separate method.
            // A change to the shared arguments has to be made in each of the three variants.
            lngRes = l_Supported_Svc.m_lngGetTransfusionTotalReportForOutPatient(objPrincipal, p_strDrugStoreDeptID, p_dtmBegin, p_dtmEnd, out p_dtbReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }


        internal long m_lngGetTransfusionTotalReportForEmergency(string p_strDrugStoreDeptID, DateTime p_dtmBegin,
            DateTime p_dtmEnd, out DataTable p_dtbReport)
        {
            long lngRes = 0;
            Inf_clsAllYearReport_Supported_SVC l_Supported_Svc = (Inf_clsAllYearReport_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsAllYearReport_Supported_SVC>();
            // This mirrors the outpatient variant, with the same arguments in the same order and a
            // different service method.
            lngRes = l_Supported_Svc.m_lngGetTransfusionTotalReportForEmergency(objPrincipal, p_strDrugStoreDeptID, p_dtmBegin, p_dtmEnd, out p_dtbReport, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// 根据输入的编码查询药品信息
        /// </summary>
        /// <param name="p_blnIsDrugStore">药库药房标志</param>
        /// <param name="p_blnByStorageID">是否按库房ID查询</param>
        /// <param name="p_strAssistCode">输入编码</param>
        /// <param name="p_strStorageID">药房科室或库房ID</param>
        /// <param name="p_dtbMedicine">药品信息</param>
        /// <returns></returns>
        public long m_lngGetBaseMedicine(bool p_blnIsDrugStore, bool p_blnByStorageID, string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            long lngRes = 0;
            // A single proxy serves whichever branch runs. Each branch assigns the out table
            // through its service call, which the compiler requires for an out parameter.
            Inf_clsInventoryRecord_Supported_SVC l_Supported_Svc = (Inf_clsInventoryRecord_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsInventoryRecord_Supported_SVC>();
            // The two flags select one of three service calls. For example, p_blnIsDrugStore true
            // with p_blnByStorageID false calls m_lngGetBaseMedicineForDrugStoreByDeptID and
            // passes p_strStorageID as the department. With p_blnIsDrugStore false,
            // p_blnByStorageID is ignored and m_lngGetBaseMedicine is called.
            if (p_blnIsDrugStore)
            {
                if (p_blnByStorageID)
                {
                    lngRes = l_Supported_Svc.m_lngGetBaseMedicineForDrugStoreByStorageID(objPrincipal, p_strAssistCode, p_strStorageID, out p_dtbMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    lngRes = l_Supported_Svc.m_lngGetBaseMedicineForDrugStoreByDeptID(objPrincipal, p_strAssistCode, p_strStorageID, out p_dtbMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            else
            {
                lngRes = l_Supported_Svc.m_lngGetBaseMedicine(objPrincipal, p_strAssistCode, p_strStorageID, out p_dtbMedicine, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            // The code from whichever branch ran is returned unchanged.
            return lngRes;
        }
        /// <summary>
        /// 判断是否是药剂科
        /// </summary>
        /// <param name="p_strDrugStoreID"></param>
        /// <param name="p_blnIsHjalriria"></param>
        /// <returns></returns>
        internal long m_lngCheckIsHjalriria(string p_strDrugStoreID, out bool p_blnIsHjalriria)
        {
            long lngRes = 0;
            Inf_clsMS_Public_Supported_SVC l_Supported_Svc = (Inf_clsMS_Public_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            // This is identical to clsDcl_RptGoWayStatDetail.m_lngCheckIsHjalriria, and the flag is
            // valid only when the returned code reports success.
            lngRes = l_Supported_Svc.m_lngCheckIsHjalriria(objPrincipal, p_strDrugStoreID, out p_blnIsHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// p_blnForDrugStore 是否针对药房药库；库存信息的用途类型；库存信息供应商信息；药品类型
        /// </summary>
        /// <param name="dtExp"></param>
        /// <param name="dtVendor"></param>
        /// <param name="dtMedType"></param>
        /// <returns></returns>
        internal long m_lngGetExptypeAndVendor(bool p_blnForDrugStore, out DataTable dtExp, out DataTable dtVendor, out DataTable dtMedType)
        {
            long lngRes = 0;
            Inf_clsInventoryRecord_Supported_SVC l_Supported_Svc = (Inf_clsInventoryRecord_Supported_SVC)clsServiceProxyFactory.Create<Inf_clsInventoryRecord_Supported_SVC>();
            // No principal is sent here. The three tables come back from one call, so a single
            // result code covers all of them.
            lngRes = l_Supported_Svc.m_lngGetExptypeAndVendor(p_blnForDrugStore, out dtExp, out dtVendor, out dtMedType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
