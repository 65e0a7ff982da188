/*
 * Declares two date-range report queries with identical signatures, bound by the ComImport
 * attribute to a class in Ipd.Charge.Rpt.Svc.dll. Each returns Int64 and hands its table back
 * through an out parameter.
 */
using System;
using System.Security.Principal;
using System.Data;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
namespace Ipd.Charge.Rpt.Svc
{
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsEscapeFreeQuerySvc")]
    public interface Inf_clsEscapeFreeQuerySvc
    {
        System.Int64 m_lngEscapePart(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst, string p_strHjalririaID);
        System.Int64 m_lngGetEscapeChargeRpt(IPrincipal p_objPrincipal, String p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst, string p_strHjalririaID);
    }
}
