/*
 * Fetches in-store records for one medicine and date through the in-storage vendor service, which
 * takes no principal, and returns that service's long result.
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
    class clsDcl_MedicineInStoreRecord : clsDomainController_Base
    {
        public clsDcl_MedicineInStoreRecord()
        {
        }

        /// <summary>
        /// intMedicineType is an int here, while other queries pass medicine type IDs as strings.
        /// It goes through unchanged.
        /// </summary>
        internal long m_lngMedicineInStoreRecord(DateTime p_dtmDate,
            string p_strStoreId, string p_strMedicineId, int intMedicineType, 
            out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsInStorageVendorSVC>().m_lngMedicineInstoreRecord(p_dtmDate,
                p_strStoreId, p_strMedicineId, intMedicineType, out p_dtResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
