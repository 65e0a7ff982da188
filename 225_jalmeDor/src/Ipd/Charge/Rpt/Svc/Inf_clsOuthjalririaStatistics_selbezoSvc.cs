/*
 * Declares two queries bound by attribute to a class in Ipd.Charge.Rpt.Svc.dll. One is filtered by
 * a single clsPatientQueryCondition object, and the other has no filter beyond the hjalriria ID.
 */
using System;
using System.Security.Principal;
using System.Data;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace Ipd.Charge.Rpt.Svc
{
   
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsOuthjalririaStatistics_selbezoSvc")]
    public interface Inf_clsOuthjalririaStatistics_selbezoSvc
    {
        System.Int64 GetOuthjalririaStatistics(IPrincipal p_objPrincipal, clsPatientQueryCondition p_QueryCondition, out DataTable p_dtbResult, string p_strHjalririaID);
        System.Int64 m_lngLoadDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
