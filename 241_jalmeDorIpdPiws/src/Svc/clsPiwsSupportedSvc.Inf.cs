/*
 * Declares queries for charge configuration and bottle mark date records over a date range and
 * status string, each filling an out DataTable and returning a long.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ipd.Piws.Svc
{
    /// <summary>
    /// Binds this interface to the named assembly file and full class name.
    /// </summary>
    [ComImport("Ipd.Piws.Svc.dll", "jalmeDor.Ipd.Piws.Svc.clsPiwsSupportedSvc")]
    public interface Inf_clsPiwsSupportedSvc
    {
        long m_lngGetConfigChargeInfo(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_status, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Same query as above with an added string list, p_glstDietDrug, as an extra input.
        /// </summary>
        long m_lngGetConfigChargeInfo(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_status, List<string> p_glstDietDrug, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Takes exactly the list overload's parameters; only the method name differs.
        /// </summary>
        long m_lngGetConfigChargeInfo_Error(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_status, List<string> p_glstDietDrug, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetBottleMarkDateInfo(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_status, out DataTable p_dtResult, string p_strHjalririaID);

        /// <summary>
        /// Adds the same string list as the charge overload does.
        /// </summary>
        long m_lngGetBottleMarkDateInfo(IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd, string p_status, List<string> p_glstDietDrug, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
