/*
 * Backs a medicine account detail query with three calls: a medicine lookup by assist code and
 * storage, the detail query itself, and a special list for a drug store. The detail result comes
 * back as a clsMS_MedicineAccountDetailVO, while the other two fill DataTables. Each method
 * creates a proxy, passes the inherited principal first and returns the service's long code.
 */
using System;
using System.Data;
using System.Security.Principal;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_MedicineAccountDetail:clsDomainController_Base
    {
        /// <summary>
        /// Searches by p_strAssistCode within p_strStorageID through the public service. Compare
        /// clsDcl_Public.m_lngGetBaseMedicine, which chooses among three lookups.
        /// </summary>
        public long m_lngGetBaseMedicine(string p_strAssistCode, string p_strStorageID, out DataTable p_dtbMedicine)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetBaseMedicine(objPrincipal, p_strAssistCode, 
                p_strStorageID, out p_dtbMedicine, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// The inbound and outbound type codes are separate strings, sent after the storage and
        /// medicine IDs. clsQuerVO receives whatever value object the service returns.
        /// </summary>
        public long m_lngGetMedicineAccountDetail(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, string p_strMedicine, string p_strInTypeCode, string p_strOutTypeCode, out clsMS_MedicineAccountDetailVO clsQuerVO)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryMedicineDetail_Supported_SVC>().m_lngGetMedicineAccountDetail(objPrincipal, p_dtmBegin, p_dtmEnd, p_strStorageID, p_strMedicine, p_strInTypeCode, p_strOutTypeCode, out clsQuerVO,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        internal long m_lngGetBaseMedicineSpecial(string p_strDrugStoreID, out DataTable p_dtbSpecial)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryMedicineDetail_Supported_SVC>().m_lngGetBaseMedicineSpecial(objPrincipal, 
                p_strDrugStoreID, out p_dtbSpecial,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);        
        }
    }
}
