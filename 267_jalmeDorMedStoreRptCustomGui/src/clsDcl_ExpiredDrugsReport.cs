/*
 * Fetches expired-drug lists for a store and medicine type over a date range, in two forms from
 * the same report service, and looks up the department ID linked to a store. Every call builds a
 * fresh proxy and appends the current hjalriria ID, so the calls share no state.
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
    public class clsDcl_ExpiredDrugsReport : clsDomainController_Base
    {
        //获取过期药品的清单
        public long m_lngGetExpiredDrugsReport(string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor)
        {
            return clsServiceProxyFactory.Create<Inf_clsExpiredDrugsReportSVC>().m_lngGetExpiredDrugsReport(p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, out p_dtbVendor,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        //获取药柜外购入库过期报表清单
        public long m_lngGetDSExpiredDrugsReport(string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor)
        {
            // Takes the same arguments as m_lngGetExpiredDrugsReport. Only the service method
            // called is different.
            return clsServiceProxyFactory.Create<Inf_clsExpiredDrugsReportSVC>().m_lngGetDSExpiredDrugsReport(p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, out p_dtbVendor,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngGetDeptIDForStore(string p_intStorageID,out string p_strDeptID)
        {
            // The storage ID is forwarded as a string together with objPrincipal, and the
            // department ID comes back through p_strDeptID.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetDeptIDForStore(objPrincipal, p_intStorageID, out p_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
