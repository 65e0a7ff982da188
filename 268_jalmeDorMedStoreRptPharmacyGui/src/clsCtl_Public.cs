using System.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using static jalmeDor.Med.Store.Rpt.Pharmacy.Gui.Inf_Med_Store_Rpt_Pharmacy_Svc;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Gui
{
    /// <summary>
    /// 药房报表的公用查询 (clsPublic 的导出权限)
    /// </summary>
    public class clsCtl_Public
    {
        /// <summary>
        /// 有某项权限(如"药房药库报表导出")的员工 (empid_chr)
        /// </summary>
        public static long s_mthExcelpopedom(string p_strName, out DataTable p_dtResult)
        {
            Inf_clsMS_Public_Supported_SVC objSvc = clsServiceProxyFactory.Create<Inf_clsMS_Public_Supported_SVC>();
            return objSvc.m_lngExcelPopedom(p_strName, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }
    }
}
