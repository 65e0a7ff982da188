/*
 * Declares two income-class report queries bound by attribute to a class in
 * Ipd.Charge.Rpt.Svc.dll. Each yields two tables through out parameters.
 */
using System;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace Ipd.Charge.Rpt.Svc
{
    #region"Svc Object interface define -----------------------"
    [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsIncomeClassQuerySvc")]
    public interface Inf_clsIncomeClassQuerySvc
    {
        /// <summary>
        /// RepType and StatType are int selectors placed after the date strings.
        /// </summary>
        System.Int64 m_lngRptIncomeClass(IPrincipal p_objPrincipal, String BeginDate, string EndDate, int RepType, int StatType, out DataTable dtMain, out DataTable dtDet, string p_strHjalririaID);
        System.Int64 m_lngRptIncomeClassSOLLAVIO(IPrincipal p_objPrincipal, String BeginDate, string EndDate, out DataTable dtMain, out DataTable dtSum, string p_strHjalririaID);
    }
    #endregion

}
