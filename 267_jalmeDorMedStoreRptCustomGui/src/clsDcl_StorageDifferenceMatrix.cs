/*
 * Builds in-storage and out-storage difference matrices from a vendor, a storage, a medicine type
 * and a date range, and also loads the vendor list. The two matrix calls share one argument list
 * and one service, and pass no principal. The vendor list uses the public supporting service with
 * the principal.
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
    public class clsDcl_StorageDifferenceMatrix : clsDomainController_Base
    {
        /// <summary>
        /// The out table is named p_dtbVendor but receives the matrix returned by
        /// m_lngGetStorageDifferenceMatrix.
        /// </summary>
        public long m_lngGetStorageDifferenceMatrix(string p_strvendorid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor)
        {
            return clsServiceProxyFactory.Create<Inf_clsStorageDifferenceMatrixSVC>().m_lngGetStorageDifferenceMatrix(p_strvendorid, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, out p_dtbVendor,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Differs from m_lngGetStorageDifferenceMatrix only in the service method it calls. Unlike
        /// the method of this name in clsDcl_PrescriptionsStorageMatrix, it takes a vendor ID and
        /// has no drug-store flag or p_intTransfution.
        /// </summary>
        public long m_lngGetOutStorageDifferenceMatrix(string p_strvendorid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor)
        {
            return clsServiceProxyFactory.Create<Inf_clsStorageDifferenceMatrixSVC>().m_lngGetOutStorageDifferenceMatrix(p_strvendorid, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, out p_dtbVendor,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Performs the same vendor lookup as clsDcl_InStorageVendor.m_lngGetVendor.
        /// </summary>
        internal long m_lngGetVendor(out DataTable p_dtbVendor)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetVendor(this.objPrincipal, out p_dtbVendor,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
