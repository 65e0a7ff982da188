/*
 * Declares four calls carried out by a class in a charge-report assembly named by the attribute,
 * and that class's name differs from this interface's name. Each call takes a principal and
 * p_strHjalririaID and returns a long status.
 */
using jalmeDor.Ipd.ValueObject;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using System.Runtime.InteropServices;

namespace jalmeDor.Ipd.Bed.Svc
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc")]
    public interface Inf_clsPrepayQuerySvc
    {
        long GetPrepayInfoBy(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID);
        long MondifyCuycate(IPrincipal p_objPrincipal, string p_strCuycate, string p_strPrepayId, string p_strHjalririaID);
        long GetSysSetting(IPrincipal p_objPrincipal, string p_setId, out string p_setStatus, string p_strHjalririaID);
        /// <summary>
        /// Has the same signature as GetPrepayInfoBy, with the condition passed as one string.
        /// </summary>
        long GetPrepayInfoByCP(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
