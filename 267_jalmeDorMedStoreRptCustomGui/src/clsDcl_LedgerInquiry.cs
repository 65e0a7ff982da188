using System;
using System.Data;
using System.Security.Principal;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_LedgerInquiry:clsDomainController_Base
    {
        /// <summary>
        /// Wrapper for the ledger query. p_strInOutType and the date range reach the service
        /// unchanged, and the hjalriria ID goes last.
        /// </summary>
        public long m_lngGetLedgerInquiry(string p_strstorageid, string p_strmedicineid, string p_strInOutType, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLedgerInquirySVC>().m_lngGetLedgerInquiry(p_strstorageid, p_strmedicineid, p_strInOutType, p_dtmBeginDate, p_dtmEndDate, out p_dtbResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
