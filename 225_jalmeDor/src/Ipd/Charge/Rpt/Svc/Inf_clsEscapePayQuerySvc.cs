/*
 * Declares one lookup, bound by attribute to a class in Ipd.Charge.Rpt.Svc.dll, that takes a
 * single string key and yields a DataTable.
 */
using System;
using System.Security.Principal;
using System.Data;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
namespace Ipd.Charge.Rpt.Svc
{
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsEscapePayQuerySvc")]
    public interface Inf_clsEscapePayQuerySvc
    {
        System.Int64 m_lngGetRscapePay(IPrincipal p_objPrincipal, String p_strZyh, out DataTable p_dtResult,string p_strHjalririaID);
    }
}
