/*
 * Reads reject data for a storage over a date range and resolves a store room name, each through
 * one service call that returns a long code. The reject query takes no principal, while the name
 * lookup sends it first.
 */
using System;
using System.Data;

using jalmeDor;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Custom.Gui.Inf_Med_Store_Rpt_Custom_Svc;

namespace jalmeDor.Med.Store.Rpt.Custom.Gui
{
    public class clsDcl_RejectRpt : clsDomainController_Base
    {
        /// <summary>
        /// Despite its name, this returns the reject data table from m_lngGetRejectData. The two
        /// dates are not checked for order.
        /// </summary>
        public long m_GetDate(string p_strStorageID, DateTime p_dtBegin, 
            DateTime p_dtEnd, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsRejectStorageReport_Supported_SVC>().m_lngGetRejectData(p_strStorageID, p_dtBegin, p_dtEnd,
                out p_dtResult,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
        
        internal long m_lngGetStoreRoomName(string p_strStoreRoomID, out string p_strStoreRoomName)
        {
            return clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>().m_lngGetStoreRoomName(objPrincipal, 
                p_strStoreRoomID, out p_strStoreRoomName,
                jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
       
    }
}
