/*
 * Fetches surgery consumption statistics for one store over a date range, through a service proxy
 * created per call and scoped to the current hjalriria id.
 */
using System;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;



namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    public class clsDcl_ConsumptionStatisticsSurgery : clsDomainController_Base
    {
        public long m_lngGetConsumptionStatisticsSurgery(string p_strDrougsid, DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult)
        {
            // Starts at -1, but the service's status always replaces it.
            long lngRes = -1;
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsConsumptionStatisticsSurgery_SVC m_objClsStockForWarnAcct = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsConsumptionStatisticsSurgery_SVC>();
            lngRes = m_objClsStockForWarnAcct.m_lngGetConsumptionStatisticsSurgery(p_strDrougsid, p_dtmStartDate, p_dtmEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return lngRes;
        }
    }
}
