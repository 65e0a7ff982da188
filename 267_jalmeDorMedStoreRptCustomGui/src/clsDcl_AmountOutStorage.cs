/*
 * Wraps two calls for the outbound quantity report. One fetches drugs issued from a store to a
 * requesting department, filtered by medicine type and dates. The other loads the export
 * department list. Each call builds its own proxy.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// Controller for the outbound quantity report. Both calls are scoped to the current hjalriria.
    /// </summary>
    public class clsDcl_AmountOutStorage : clsDomainController_Base
    {

        //获取数量出库药品的清单
        internal long m_lngGetAmountOutStorage(string p_strStorageid, string p_strAskdept, string p_strMedicineTypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor)
        {
            // All filters are forwarded unchanged, and the drug list comes back in p_dtbVendor.
            return clsServiceProxyFactory.Create<Inf_clsAmountOutStorageSVC>().m_lngGetAmountOutStorage(p_strStorageid, p_strAskdept, 
                p_strMedicineTypeid, dtmBegin, dtmEnd, out p_dtbVendor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetExportDept(out DataTable p_dtbExportDept)
        {
            // Goes to the shared public service and passes objPrincipal, which the report query
            // above does not.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_mthGetExportDept(objPrincipal, out p_dtbExportDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
