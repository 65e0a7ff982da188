/*
 * Nurse-unit (病区) statistics. Each method creates a proxy to the nurse-unit statistics service,
 * forwards its inputs with the global hjalriria ID, and hands the result table back through an out
 * parameter. All three methods return void, so the service's status value is not passed on to
 * callers.
 */
using System;
using jalmeDor.Base.Gui;
using System.Data;
using jalmeDor.Med.ValueObject;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 按病区统计数据集接口
    /// </summary>
    public class clsDcl_PutMedStatictistByNurseUnit:clsDomainController_Base
    {
        public void m_mthGetNurseUnit(out DataTable p_dtResult)
        {
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedStatictistByNurseUnit_SupportedSVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedStatictistByNurseUnit_SupportedSVC>();
            // A fixed string.Empty fills the second argument, so only the principal and the
            // hjalriria ID vary between calls.
            clsManage.m_lngGetNurserUnitInfomation(this.objPrincipal, string.Empty, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);


        }

        public void m_mthGetSatictistInfo(DateTime p_dtBegin, DateTime p_dtEnd,out DataTable p_dtStatictistInfo)
        {
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedStatictistByNurseUnit_SupportedSVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedStatictistByNurseUnit_SupportedSVC>();
            // The summary and detail queries take the same date range and differ only in the
            // operation called; neither sends the principal.
            clsManage.m_lngGetStatictistInfo(p_dtBegin, p_dtEnd, out p_dtStatictistInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

        }

        public void m_mthGetSatictistDetailInfo(DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtStatictistInfo)
        {
            Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedStatictistByNurseUnit_SupportedSVC clsManage =
           clsServiceProxyFactory.Create<Inf_Med_Store_Rpt_Pharmacy_Svc.Inf_clsPutMedStatictistByNurseUnit_SupportedSVC>();
            clsManage.m_lngGetStatictistDetailInfo(p_dtBegin, p_dtEnd, out p_dtStatictistInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
