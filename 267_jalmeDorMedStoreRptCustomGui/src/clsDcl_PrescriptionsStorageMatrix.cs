/*
 * Produces two matrix reports for a date range: prescriptions against storage, and an out-storage
 * difference. It also offers two lookups, export departments and the department ID for a store.
 * Both matrix methods send the same eight arguments, in the same order, to one service with no
 * principal. The lookups go to the public supporting service with the principal.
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
    public class clsDcl_PrescriptionsStorageMatrix : clsDomainController_Base
    {
        /// <summary>
        /// p_blnForDrugStore and p_intTransfution go through as given. The out table is named
        /// p_dtbVendor but holds whatever matrix the service returns.
        /// </summary>
        public long m_lngGetPrescriptionsStorageMatrix(bool p_blnForDrugStore, string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, int p_intTransfution, out DataTable p_dtbVendor)
        {
                return clsServiceProxyFactory.Create<Inf_clsPrescriptionsStorageMatrixSVC>().m_lngGetPrescriptionsStorageMatrix(p_blnForDrugStore, p_strAskdeptid,p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, p_intTransfution, out p_dtbVendor,
                    jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Takes the same arguments as m_lngGetPrescriptionsStorageMatrix, so one set of inputs can
        /// drive both; only the service method differs. clsDcl_StorageDifferenceMatrix has a method
        /// with this name but a different parameter list.
        /// </summary>
        public long m_lngGetOutStorageDifferenceMatrix(bool p_blnForDrugStore, string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, int p_intTransfution, out DataTable p_dtbVendor)
        {
            return clsServiceProxyFactory.Create<Inf_clsPrescriptionsStorageMatrixSVC>().m_lngGetOutStorageDifferenceMatrix(p_blnForDrugStore, p_strAskdeptid,p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, p_intTransfution, out p_dtbVendor,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        internal long m_lngGetExportDept(out DataTable p_dtbExportDept)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_mthGetExportDept(objPrincipal, out p_dtbExportDept,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        /// <summary>
        /// Returns the department ID tied to m_strStorageID in m_strDeptID.
        /// </summary>
        internal long m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetDeptIDForStore(objPrincipal, m_strStorageID, out m_strDeptID,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
