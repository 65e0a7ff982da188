/*
 * Declares a single-query contract bound to clsReturnDrugsDetailSvc in Ipd.Nurse.Rpt.Svc.dll,
 * returning return-drug detail rows for one department and a start–end range passed as strings.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface
{
    /// <summary>
    /// 退药明细
    /// </summary>
    [ComImport("Ipd.Nurse.Rpt.Svc.dll", "jalmeDor.Ipd.Nurse.Rpt.clsReturnDrugsDetailSvc")]
    public interface Inf_clsReturnDrugsDetailSvc
    {
        long m_lngReturnDrugsDetailQuery(
        IPrincipal p_objPrincipal,
        string p_strDeptId,
        string p_strStart,
        string p_strEnd,
        out DataTable p_dtReturnDetail, string p_strHjalririaID);
    }
}
