/*
 * Forwards each query to a remote service and hands back that service's long result, with the data
 * in the out parameter. The storage-name lookup goes to the public supporting service. The five
 * report queries go to the custom report service, and each call sends the inherited principal
 * first. The methods share no state apart from the principal and the global ID, so they can be
 * called in any order. Exceptions from the factory or from the service call are not caught here.
 */
using System;
using System.Data;
using System.Security.Principal;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    /// <summary>
    /// Report-data gateway for the custom monitoring reports. No method keeps a proxy in a field;
    /// each asks clsServiceProxyFactory for one when called. Every call adds the current hjalriria
    /// ID from clsGlobalValueTool as the last argument.
    /// </summary>
    public class clsDcl_CustomReport : clsDomainController_Base
    {        
        /// <summary>
        /// Resolves p_strStorageID through the service's m_lngGetStorageRoomName, so
        /// p_strStorageName holds whatever that call writes.
        /// </summary>
        internal long m_lngGetStorageName(string p_strStorageID, out string p_strStorageName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStorageRoomName(this.objPrincipal, p_strStorageID, 
                out p_strStorageName, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// p_dtmMonth is passed through as a full DateTime, with no trimming to the start of the
        /// month.
        /// </summary>
        internal long m_lngGetInStorageMonitorReport(string p_strStorageID, 
            DateTime p_dtmMonth, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsCustomReport_Supported_SVC>().m_lngGetInStorageMonitorReport(this.objPrincipal,
                p_strStorageID, p_dtmMonth, out p_dtbResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Takes the same arguments as the in-storage monitor query: storage ID, month, then the
        /// out table.
        /// </summary>
        internal long m_lngGetAntibioticsReport(string p_strStorageID,
            DateTime p_dtmMonth, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsCustomReport_Supported_SVC>().m_lngGetAntibioticsReport(this.objPrincipal,
                p_strStorageID, p_dtmMonth, out p_dtbResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// p_intTopSeveral has no range check, so zero or negative values reach the service as
        /// given.
        /// </summary>
        internal long m_lngGetAntibioTopSeveralReport(string p_strStorageID,
            DateTime p_dtmMonth, int p_intTopSeveral, out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsCustomReport_Supported_SVC>().m_lngGetAntibioTopSeveralReport(this.objPrincipal,
                p_strStorageID, p_dtmMonth, p_intTopSeveral, out p_dtbResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The medicine type ID, the single medicine ID and the antibiotics flag string are all
        /// forwarded unchanged. A start month later than the end month is not rejected here.
        /// </summary>
        internal long m_lngGetVariableRateReport(string p_strStorageID, string p_strMedicineTypeID,
            string p_strMedicineID, string p_strAntibioticsFlag, DateTime p_dtmStartMonth,
            DateTime p_dtmEndMonth, int p_intTopSeveral, out DataTable p_dtbReport)
        {
            return clsServiceProxyFactory.Create<Inf_clsCustomReport_Supported_SVC>().m_lngGetVariableRateReport(this.objPrincipal, 
                p_strStorageID, p_strMedicineTypeID, p_strMedicineID, 
                p_strAntibioticsFlag, p_dtmStartMonth, p_dtmEndMonth, p_intTopSeveral, 
                out p_dtbReport,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// This is the only report call here without a storage ID; it takes just the month range
        /// and the out table.
        /// </summary>
        internal long m_lngGetApplyReport(DateTime p_dtmStartMonth, DateTime p_dtmEndMonth,
             out DataTable p_dtbResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsCustomReport_Supported_SVC>().m_lngGetApplyReport(this.objPrincipal, 
                p_dtmStartMonth, p_dtmEndMonth, out p_dtbResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
