using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using System.Security.Principal;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Lis.Rpt.Gui.Domain
{
    /// <summary>
    /// Each method creates a new service proxy and reads the hjalriria ID at call time, so a
    /// hjalriria switch applies from the next call. The return code and out table come straight from
    /// the service and are not checked here.
    /// </summary>
    internal class clsDomainfrmScienceRpt_obdatix : clsDomainController_Base
    {
        internal long m_lngGetLISCheck_Category(out DataTable p_dtCategory)
        {
            Inf_clsReportQuery_Serv l_Obj
            = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            return l_Obj.m_lngGetLISCheck_Category(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtCategory);
        }


        public long m_lngGetHjalririaName(out DataTable p_dtResult)
        {
            Inf_clsReportQuery_Serv l_Obj
            = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            // No principal is passed here, which matches this call's signature in the contract.
            return l_Obj.m_lngGetHjalririaName(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }


        internal long m_lngGetAllCheckItemArr(out DataTable p_dtbResultArr)
        {
            Inf_clsReportQuery_Serv l_Obj
            = clsServiceProxyFactory.Create<Inf_clsReportQuery_Serv>();
            return l_Obj.m_lngGetAllCheckItemArr(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultArr);
        }

        public long m_lngGetScienceStat(string p_strDateFrom, string p_strDateTo, string p_strItemID, out DataTable p_dtResult)
        {
            Inf_clsLisScienceRptSvc l_Obj
            = clsServiceProxyFactory.Create<Inf_clsLisScienceRptSvc>();
            return l_Obj.m_lngGetScienceStat(p_strDateFrom, p_strDateTo, p_strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
