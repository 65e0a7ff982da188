using System.Security.Principal;
using System.Data;

namespace Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 业务逻辑接口的类,具体功能参见 CSDD 文档！！！
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Rpt.Svc.dll", "jalmeDor.Ipd.Pharmacy.Rpt.Svc.clsAreaMedQuery")]
    public interface Inf_clsAreaMedQuery
    {
        //用药统计

        /// <summary>
        /// 用药统计
        /// </summary>
        long GetMedicineByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd,string p_strAreaId, string p_strGoupId,out DataTable p_dtResult, string p_strHjalririaID);
        //病区执行单统计
        long GetChargeMedDetailByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, string p_strAreaId, string p_strGoupId, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID);


        /// <summary>
        /// 取得药品类别
        /// </summary>
        long m_lngGetGroupdesc(IPrincipal p_objPrincipal, out DataTable p_dtbData, string p_strHjalririaID);
    }
}
