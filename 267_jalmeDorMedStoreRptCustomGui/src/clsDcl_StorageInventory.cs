/*
 * Fetches the inventory of one storage, subject to a limit, through a dedicated inventory service.
 * It passes no principal and returns the service's long result.
 */
using System.Data;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_StorageInventory : clsDomainController_Base
    {        
        /// <summary>
        /// p_intLimit is forwarded without a range check.
        /// </summary>
        public long m_lngGetMSStorageInventory(string p_strstoragerid, int p_intLimit, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsStorageInventorySVC>().m_lngGetMSStorageInventory(p_strstoragerid, p_intLimit,
                out p_dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
