/*
 * Declares operations on clsMedBadnessCardVO cards, tied by its attribute to a class in a service
 * assembly: a date-range query, an insert, an update, an auditing call, and lookups that return
 * medicine and usage VO lists. The insert hands back a sequence ID string through an out
 * parameter, and the auditing, code-check and print-status calls each take a sequence ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
	[ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsMedBadnessCardSvc")]
	public interface Inf_clsMedBadnessCardSvc
	{
		long m_lngQueryMedbadnessCard(DateTime p_dtBegin, DateTime p_dtEnd, string p_strPatientCard, int p_intAuditing, string p_strHjalririaID, out List<clsMedBadnessCardVO> p_lstCard);

		long m_lngAuditingMedbadnessCard(string p_strSeqId, int p_intAuditingStatus, string p_strAuditingEmpId, string p_strAuditingEmpName, string p_strHjalririaID);

		long m_lngInserMedbadnessCard(string p_strHjalririaID, clsMedBadnessCardVO p_objMedBadnessCardVO, out string p_strSeqId);

		long m_lngMedBadnessCard_MedUsageQuery(string p_strItemId, string p_strKey, string p_strHjalririaID, out List<clsUsageType_VO> p_lstUsageId);

		long m_lngUpdateMedbadnessCard(string p_strHjalririaID, clsMedBadnessCardVO p_objMedBadnessCardVO);

		long m_lngMedBadnessCard_MedQuery(string p_strKey, string p_strHjalririaID, out List<clsMedBadnessCardMedVO> p_lstMed);

		/// <summary>
		/// These two return bool rather than long; m_blnNursePrintStat still delivers its rows
		/// through an out DataTable.
		/// </summary>
		bool m_blnCheckCode(string p_strSeqId, string p_strCode, string p_strHjalririaID);

		bool m_blnNursePrintStat(string p_strSeqId, string p_strHjalririaID, out DataTable m_dtDataTable);
	}
}
