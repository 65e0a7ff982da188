/*
 * Wraps two lookups. The first gets in/out account data for a store and type over a date range;
 * the second gets a storage name by ID. Both fill an out value and return the service's long code.
 * The first uses the in-storage vendor service and the second the public supporting service.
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
    class clsDcl_MedicineStatis : clsDomainController_Base
    {
        public clsDcl_MedicineStatis()
        {
        }
        /// <summary>
        /// Calls the service's m_lngGetMedicineAccountOutInData, with p_strType forwarded as a
        /// string and not checked.
        /// </summary>
        public long m_lngQueryMedicineStatis(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStoreId, string p_strType, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsInStorageVendorSVC>().m_lngGetMedicineAccountOutInData(p_dtmBegin, p_dtmEnd, 
                p_strStoreId, p_strType, out p_dtResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Returns a single name as a string. By contrast,
        /// clsDcl_MedicineMonthAccount.m_lngGetStoreRoomName returns a table of rooms.
        /// </summary>
        public long m_lngGetStoreRoomName(string p_strStorageId, out string  p_strStorageName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStoreRoomName((IPrincipal)null,
                p_strStorageId, out p_strStorageName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
