/*
 * Supplies the drug amount matrix report. One call returns drugs for a store, vendor and medicine
 * type over a date range, and the other returns the export departments. Each call creates its own
 * proxy and adds the current hjalriria ID.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_DrugsAmountMatrix : clsDomainController_Base
    {
        //获取金额药品的清单
        internal long m_lngGetDrugsAmountMatrix(string p_strStorageid, string p_strvendorid, string p_strMedicineTypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor)
        {
            // The filters pass through unchanged, and the result code and table come straight from
            // the service.
            return clsServiceProxyFactory.Create<Inf_clsDrugsAmountMatrixSVC>().m_lngGetDrugsAmountMatrix(p_strStorageid, p_strvendorid, p_strMedicineTypeid, dtmBegin, dtmEnd, out p_dtbVendor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetExportDept(out DataTable p_dtbExportDept)
        {
            // Makes the same export department query as the outbound quantity controller, with
            // objPrincipal.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_mthGetExportDept(objPrincipal, out p_dtbExportDept, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
