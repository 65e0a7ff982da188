/*
 * Supplies the vendor list, a storage-room name and in-storage-by-vendor rows, each through one
 * service call whose long result is returned. The first two calls go to the public supporting
 * service with the inherited principal. The in-storage query uses a separate service and passes no
 * principal.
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
    public class clsDcl_InStorageVendor : clsDomainController_Base
    {
        internal long m_lngGetVendor(out DataTable p_dtbVendor)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetVendor(this.objPrincipal, out p_dtbVendor,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Performs the same lookup as clsDcl_OutStorageDetail.m_lngGetStoreName, resolving
        /// m_strStorageID through m_lngGetStorageRoomName.
        /// </summary>
        internal long m_lngGetStoreName(string m_strStorageID, out string m_strRoomName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStorageRoomName(this.objPrincipal, m_strStorageID, out m_strRoomName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetInStorageVendor(string p_strstorageid, string p_strmedicinetypeid,
            string p_strvendorid, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbValue)
        {
            // No principal argument is sent, and nothing checks that p_dtmBeginDate comes before
            // p_dtmEndDate.
            return clsServiceProxyFactory.Create<Inf_clsInStorageVendorSVC>().m_lngGetInStorageVendor(p_strstorageid, p_strmedicinetypeid,
                p_strvendorid, p_dtmBeginDate, p_dtmEndDate, out p_dtbValue,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
