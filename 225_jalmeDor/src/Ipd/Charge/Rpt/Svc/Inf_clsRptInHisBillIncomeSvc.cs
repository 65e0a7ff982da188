/*
 * Declares report queries keyed by p_strReportID and a range between two DateTime values, with
 * results in DataTable out parameters. None of the four methods takes an IPrincipal, and
 * m_lngGetReportGroup needs only the report ID.
 */
using System;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptInHisBillIncomeSvc")]
        public interface Inf_clsRptInHisBillIncomeSvc
        {
			long m_lngGetInHisBillIncomeRpt(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, int p_intInHosStatus, int p_intReportType);
			/// <summary>
			/// This drops p_intReportType, which the other two date-range queries take after
			/// p_intInHosStatus.
			/// </summary>
			long m_lngGetInHisBillIncomeRptSortByHjalririaID(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, int p_intInHosStatus);
			long m_lngGetReportGroup(string p_strReportID, out DataTable p_dtbResult, string p_strHjalririaID);
			long m_lngGetInHisBillIncomeRptByPatientPerDate(string p_strReportID, DateTime p_datBeginDate, DateTime p_datEndDate, out DataTable p_dtbResult, string p_strHjalririaID, int p_intInHosStatus, int p_intReportType);
        }
}
