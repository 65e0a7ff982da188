/*
 * Returns three DataTables: the account periods, the store rooms, and the month account for one
 * period and store. None of these calls passes a principal; each sends only its own arguments plus
 * the hjalriria ID.
 */
using System.Data;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_MedicineMonthAccount : clsDomainController_Base
    {
        public clsDcl_MedicineMonthAccount()
        {
        }
        /// <summary>
        /// Takes no filter, so the table holds whatever periods the service returns for the current
        /// hjalriria ID.
        /// </summary>
        internal long m_lngGetAccountPeriod(out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsAccountPeriod_Supported_SVC>().m_lngGetAccountPeriod(out p_dtResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetStoreRoomName(out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStoreRoomName(out p_dtResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The account ID comes first, then the store ID. Both are strings, so swapping them still
        /// compiles.
        /// </summary>
        internal long m_lngQueryAccountMonth(string p_strAccountId, string p_strStoreId, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsAccountPeriod_Supported_SVC>().m_lngQueryAccountMonth(p_strAccountId,p_strStoreId, out p_dtResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
