/*
 * Supports looking up inbound storage records by vendor. One call loads the vendor list, and the
 * other queries the records for a chosen vendor between two dates. Each call creates its own
 * proxy.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// This class is internal, so only this assembly can use it. Both calls add the current
    /// hjalriria ID.
    /// </summary>
    internal class clsDcl_InStorageIdRecord : clsDomainController_Base
    {
        internal long m_lngGetVendor(out DataTable p_dtbVendor)
        {
            // The vendor list comes from the shared public service, called with objPrincipal.
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetVendor(objPrincipal, out p_dtbVendor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngQueryInstorageIdByVendor(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strVendor, out DataTable p_dtResult)
        {
            // The vendor and both dates are forwarded unchanged to the vendor-specific service,
            // and no principal is passed.
            return clsServiceProxyFactory.Create<Inf_clsInStorageVendorSVC>().m_lngQueryInstorageIdByVendor(p_dtmBegin, p_dtmEnd, p_strVendor, out p_dtResult,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
