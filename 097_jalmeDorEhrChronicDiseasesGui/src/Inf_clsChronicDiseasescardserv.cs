/*
 * Declares the GUI's calls for chronic-disease report cards. A save returns a new long key, which
 * the single-card read takes. Cards can also be updated, listed as DataTables by date range or by
 * employee ID, and listed as unreported cases. Other calls check which disease IDs already have a
 * card for a patient and update a member's medical history.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ehr.ValueObject;
namespace jalmeDor.Ehr.ChronicDiseases.Gui
{
	[ComImport("Ehr.ChronicDiseases.Svc.dll", "jalmeDor.Ehr.ChronicDiseases.Svc.clsChronicDiseasescardserv")]
	public interface Inf_clsChronicDiseasescardserv
	{
		long m_lngSaveReport(IPrincipal objPrincipal, clsChronicDiseasescard_VO p_objRecord, string p_strHjalririaId, out long p_lngSeqid);

		long m_lngUpdateReport(IPrincipal objPrincipal, clsChronicDiseasescard_VO p_objRecord, string p_strHjalririaId);

		long m_lngGetChronicReportBySeqid(IPrincipal p_objPrincial, long p_lngSeqId, string p_strHjalririaId, out clsChronicDiseasescard_VO p_objRecord);

		/// <summary>
		/// Overloaded by key: a DateTime start and end pair selects this one, and a single employee
		/// ID string selects the next.
		/// </summary>
		long m_lngGetChronicReport(IPrincipal p_objPrincial, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaId, out DataTable p_dataTable);

		long m_lngGetChronicReport(IPrincipal p_objPrincial, string p_strEmpID, string p_strHjalririaId, out DataTable p_dataTable);

		/// <summary>
		/// Without a doctor ID the call covers the whole hjalriria. With one, it narrows by that ID.
		/// </summary>
		long m_lngGetUnReportChronic(IPrincipal p_objPrincipal, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngGetUnReportChronic(IPrincipal p_objPrincipal, string p_strDoctorID, string p_strHjalririaId, out DataTable p_dtResult);

		long m_lngQueryHasReport(IPrincipal p_objPrincipal, string p_strPatientId, long[] p_lngDiseaseIDArr, string p_strHjalririaId, out clsChroniccardMin_VO[] p_objRecordArr);

		long m_lngUpdatePersonalHistory(IPrincipal p_objPrincipal, clsMemberMedical_VO objMemberVO, string p_strHjalririaId);
	}
}
