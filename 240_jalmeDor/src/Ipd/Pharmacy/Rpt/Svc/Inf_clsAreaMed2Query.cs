/*
 * Service contract for two date-range pharmacy queries; both take the caller's principal and
 * begin/end strings, return a long status and hand rows back through an out DataTable.
 */
using System.Security.Principal;
using System.Data;

namespace Ipd.Pharmacy.Rpt.Svc
{
    /// <summary>
    /// 业务逻辑接口的类,具体功能参见 CSDD 文档！！！
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Pharmacy.Rpt.Svc.dll", "jalmeDor.Ipd.Pharmacy.Rpt.Svc.clsAreaMed2Query")]
    public interface Inf_clsAreaMed2Query
    {
        long GetMed2icineByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, out DataTable p_dtResult,string p_strHjalririaID);

        long GetChargeMedDetailByDate(IPrincipal p_objPrincipal, string p_strBegin, string p_strEnd, string p_strMedType, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
