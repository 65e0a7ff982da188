/*
 * Domain access for the medicine shortage report: a per-store shortage list, and a lookup of the
 * department that owns a store. Both create a fresh proxy, pass the current hjalriria id and
 * return the service status.
 */
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsDcl_LackMedicineReport : clsDomainController_Base
    {
        /// <summary>
        /// Shortage list for one store, scoped to the current hjalriria id, with a new proxy per
        /// call.
        /// </summary>
        public long m_lngGetLackMedicineReport(string p_strmedstoreid, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            Inf_clsLackMedicineReportSVC objLackMedicineRptDomain = clsServiceProxyFactory.Create<Inf_clsLackMedicineReportSVC>();
            lngRes = objLackMedicineRptDomain.m_lngGetLackMedicineReport(p_strmedstoreid, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }

        /// <summary>
        /// Resolves the owning department through the shared public service, passing objPrincipal.
        /// p_intStorageID is a string despite its name.
        /// </summary>
        public long m_lngGetDeptIDForStore(string p_intStorageID, out string p_strDeptID)
        {
            long intRes = 0;
            // The variable named Public is a local proxy, created anew for this one call.
            Inf_clsMS_Public_Supported_SVC Public = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            intRes = Public.m_lngGetDeptIDForStore(this.objPrincipal, p_intStorageID, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return intRes;
        }
    }
}
