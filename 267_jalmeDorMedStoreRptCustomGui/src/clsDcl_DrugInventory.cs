using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_DrugInventory : clsDomainController_Base
    {
        internal long m_lngGetDrugInventory(string p_strstoragerid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbResult)
        {
            // Passes the storage ID and both dates unchanged. The current hjalriria ID is appended
            // last.
            return clsServiceProxyFactory.Create<Inf_clsDrugInventorySVC>().m_lngGetDrugInventory(p_strstoragerid, dtmBegin, dtmEnd, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
