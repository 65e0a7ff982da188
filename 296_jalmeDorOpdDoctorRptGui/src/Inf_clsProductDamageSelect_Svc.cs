/*
 * Declares queries over clsINJURY_CARD_HISVO records and related lookups, tied by its attribute to
 * a class in a service assembly. Each call returns a long and hands its results back through out
 * parameters, as DataTables, VO lists or a single VO. Date ranges arrive as DateTime values for
 * the two base-info queries and as strings in the others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
	[ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsProductDamageSelect_Svc")]
	public interface Inf_clsProductDamageSelect_Svc
	{
		long m_lngQueryBaseInfo(DateTime p_dtBegin, DateTime p_dtEnd, int p_intType, string p_strHjalririaID, out List<clsINJURY_CARD_HISVO> p_lstCard);

		/// <summary>
		/// Takes the same inputs as m_lngQueryBaseInfo but returns a DataTable as well as the VO
		/// list, with the table first.
		/// </summary>
		long m_lngQueryBaseInfoExpot(DateTime p_dtBegin, DateTime p_dtEnd, int p_intType, string p_strHjalririaID, out DataTable dtbTemp, out List<clsINJURY_CARD_HISVO> p_lstCard);

		long m_lngFindPatientBYCardno(string p_strCardNO, string p_strHjalririaID, out DataTable p_dtResult);

		/// <summary>
		/// This overload adds a recipe ID and places the out table before it, so the two forms are
		/// told apart by parameter order; a call with only a card number, a hjalriria ID and an out
		/// table binds to the first form.
		/// </summary>
		long m_lngFindPatientBYCardno(string p_strCardNO, out DataTable p_dtResult, string p_strRecipeID, string p_strHjalririaID);

		long m_lngInjury_card_his_DIC(string p_strHjalririaID, out DataTable p_dtResult);

		long m_lngQueryInjuryCard(string p_strDateSatrt, string p_strDateEnd, string p_strDeptID, string p_strDoctorID, string p_strAddress, int p_intStartAge, int p_intEndAge, string p_strPatientName, string p_strHjalririaID, out DataTable p_dtResult);

		long m_lngQueryInjuryCardDetailByCardID(string p_strCardID, string p_strHjalririaID, out DataTable p_dtResult);

		long m_lngQueryUnReportInjury(string p_strDateSatrt, string p_strDateEnd, string p_strPatientName, string p_strDoctorName, string p_strHjalririaID, out DataTable p_dtResult);

		long m_lngQuerySingleRecordByCardIDToVO(string p_strCardID, bool p_blnIsChecked, string p_strHjalririaID, out clsINJURY_CARD_HISVO p_objInjuryCardVO);

		long m_lngQueryExportDataByIDCard(string p_strIDCard, string p_strHjalririaID, out DataTable p_dtResult);

		/// <summary>
		/// m_lngFeverPatientCF below has an identical signature, so the two can be swapped without
		/// changing the arguments; the threshold is passed as a double.
		/// </summary>
		long m_lngFeverPatient(string p_strFromDat, string p_strToDat, string p_strHjalririaID, string p_strHjalririaCode, string p_strHjalririaName, List<string[]> listFormat, double temperature_chr, out DataTable p_dtResult);

		long m_lngFeverPatientCF(string p_strFromDat, string p_strToDat, string p_strHjalririaID, string p_strHjalririaCode, string p_strHjalririaName, List<string[]> listFormat, double temperature_chr, out DataTable p_dtResult);
	}
}
