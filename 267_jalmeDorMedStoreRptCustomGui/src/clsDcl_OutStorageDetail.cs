/*
 * Provides the export-department list, a storage name and out-storage detail rows. The department
 * and name lookups go through the public supporting service with the principal. The detail query
 * uses its own service and passes no principal, and each method returns the service's long result
 * unchanged.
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
    public class clsDcl_OutStorageDetail : clsDomainController_Base
    {
        /// <summary>
        /// The service method is named m_mthGetExportDept, yet its long result is returned like the
        /// others.
        /// </summary>
        internal long m_lngGetExportDept(out DataTable p_dtbExportDept)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_mthGetExportDept(objPrincipal, out p_dtbExportDept,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetStoreName(string m_strStorageID, out string m_strRoomName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStorageRoomName(this.objPrincipal, m_strStorageID, out m_strRoomName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        
        /// <summary>
        /// Sends the storage, medicine type and department IDs, then the date range, all as given
        /// and unchecked.
        /// </summary>
        internal long m_lngGetOutStorageDetail(string p_strstorageid, string p_strmedicinetypeid, string p_strDeptID, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbValue)
        {
            return clsServiceProxyFactory.Create<Inf_clsOutStorageDetailSVC>().m_lngGetOutStorageDetail(p_strstorageid, p_strmedicinetypeid, p_strDeptID, p_dtmBeginDate, p_dtmEndDate, out p_dtbValue,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
