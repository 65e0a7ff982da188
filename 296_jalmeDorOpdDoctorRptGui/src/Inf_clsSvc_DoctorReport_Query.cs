/*
 * Declares report queries tied by its attribute to a class in a service assembly. Each call
 * returns a long; most deliver their rows through out DataTable or list parameters, while the two
 * save methods take clsOPDoctorLog_VO arrays instead. The doctor-log methods are keyed by a
 * hjalriria ID and a department ID, and most also take a date string; the _talrara methods form a
 * parallel set of get, save and history calls. Several signatures carry two hjalriria ID strings
 * that differ only in case, so argument order matters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
	[ComImport("Opd.Doctor.Rpt.Svc.dll", "jalmeDor.Opd.Doctor.Rpt.Svc.clsSvc_DoctorReport_Query")]
	public interface Inf_clsSvc_DoctorReport_Query
	{
		/// <summary>
		/// The _CP, _GY and _HY variants share this parameter list, except that none takes
		/// enmHjalriria and _GY adds Flag_All before the hjalriria ID.
		/// </summary>
		long m_mthGetOpLog(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, int m_intStatType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID, enmHjalriria p_enmHjalriria);

		long m_mthGetOpLog_CP(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, int m_intStatType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID);

		long m_mthGetOpLog_GY(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, int m_intStatType, string p_strBeginDate, string p_strEndDate, int Flag_All, string p_strHjalririaID);

		long m_mthGetOpLog_HY(out DataTable dt, List<string> lstSQL, List<string> lstParameters, string strEx, string strICDCode, string p_strCardno, string p_strName, int m_intStatType, string p_strBeginDate, string p_strEndDate, string p_strHjalririaID);

		long m_lngFindOutPatintSingleDisStat(string strBeginDate, string strEndDate, string strQueryMode, string strQueryText, string p_strHjalririaID, out DataTable dtResult);

		/// <summary>
		/// Takes both p_strHjalririaId and p_strHjalririaID, which differ only in case; a named
		/// argument spelled with the wrong case binds the other parameter.
		/// </summary>
		long m_lngFindOutPatintDisStatTop10(string p_strHjalririaId, string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dtResult);

		long m_lngFindOutpatientAntibiotic(string strBeginDate, string strEndDate, string p_strHjalririaID, out DataTable dtResult);

		/// <summary>
		/// Here the int flag comes first and the hjalriria ID second, spelled p_strHjalririaId; the
		/// dates are DateTime values, not the date strings used by the log queries.
		/// </summary>
		long m_lngGetOPDrugPercentRpt(int m_intflg, string p_strHjalririaId, string p_strCatIDs, DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult);

		long m_lngGetDiagMedCatRpt(string p_strMedCatID, string p_strDiag, DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaID, out DataTable dtbResult);

		long m_lngGetPharmaType(string p_strHjalririaID, out DataTable dtResult);

		/// <summary>
		/// Returns two counts besides the table; p_strHjalririaId and p_strHjalririaID are separate
		/// parameters here too.
		/// </summary>
		long m_lngGetOPDeptEmerLog(string p_strHjalririaId, string BeginDate, string EndDate, string p_strHjalririaID, List<string> CarCalcIDArr, List<string> OPSCalcIDArr, List<string> EmerRegNoArr, out int intOutCarTimes, out int intEmerPersonTimes, out DataTable dtResult);

		/// <summary>
		/// Fills three tables in one call, in the order dtReg, dtNoReg, dtOPS; the only list input
		/// is OPSCalcIDArr.
		/// </summary>
		long m_lngRptGetDoctorLogData(string p_strHjalririaId, string DeptID, string StatDate, List<string> OPSCalcIDArr, out DataTable dtReg, out DataTable dtNoReg, out DataTable dtOPS);

		long m_lngRptGetDoctorLogHistoryData(string p_strHjalririaId, string DeptID, string StatDate, out DataTable dt);

		/// <summary>
		/// Takes no date, unlike its neighbours, and returns a single table.
		/// </summary>
		long m_lngRptGetDoctorLogHistoryDateScope(string p_strHjalririaId, string DeptID, out DataTable dt);

		/// <summary>
		/// RptDate is a string, and the rows to save arrive as a clsOPDoctorLog_VO array rather
		/// than as a table.
		/// </summary>
		long m_lngRptSaveDoctorLogData(string p_strHjalririaId, string DeptID, string RptDate, clsOPDoctorLog_VO[] OPDoctorLog_VOArr);

		/// <summary>
		/// Differs from m_lngRptGetDoctorLogData by a second date, StatDate2, and an extra out
		/// table, dtRecipe, placed second; a positional call copied from the other method therefore
		/// shifts every later out argument.
		/// </summary>
		long m_lngRptGetDoctorLogData_talrara(string p_strHjalririaId, string DeptID, string StatDate, string StatDate2, List<string> OPSCalcIDArr, out DataTable dtReg, out DataTable dtRecipe, out DataTable dtNoReg, out DataTable dtOPS);

		long m_lngRptSaveDoctorLogData_talrara(string p_strHjalririaId, string DeptID, string RptDate, clsOPDoctorLog_VO[] OPDoctorLog_VOArr);

		long m_lngRptGetDoctorLogHistoryData_talrara(string p_strHjalririaId, string DeptID, string StatDate, out DataTable dt);

		long m_lngGetDocGroup(List<string> p_lstDocID, string p_strHjalririaID, out DataTable dt);

		long m_lngGetDefaultDeptDoc(string p_strDeptID, string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// Takes both hjalriria ID spellings, with the employee ID and a department array between
		/// them, and returns clsDepartmentVO objects instead of a table.
		/// </summary>
		long m_lngGetAllDeptByEmpid(string p_strHjalririaId, string strEmpid, string[] arrDept, string p_strHjalririaID, out List<clsDepartmentVO> p_lstAllDept);

		/// <summary>
		/// Unlike m_lngGetAllDeptByEmpid, this takes no employee ID and only one hjalriria ID,
		/// placed first.
		/// </summary>
		long m_lngGetAllDeptByEmpid0(string p_strHjalririaID, string[] arrDept, out List<clsDepartmentVO> p_lstAllDept);

		/// <summary>
		/// Follows the same two-ID pattern as m_lngGetAllDeptByEmpid but returns the departments as
		/// a DataTable.
		/// </summary>
		long m_lngGetDepartmentList(string p_strHjalririaId, string p_strEmpID, string p_strHjalririaID, out DataTable p_dtbDept);

		long m_lngTreatMedListsReport(string p_strHjalririaId, int style, int printedflag, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, string p_strHjalririaID, out DataTable dt);

		/// <summary>
		/// Matches m_lngTreatMedListsReport except that strMedStoreID is inserted after
		/// printedflag; both take the department filter as a clsDepartmentVO list.
		/// </summary>
		long m_lngOpRecipePrintReport(string p_strHjalririaId, int style, int printedflag, string strMedStoreID, List<clsDepartmentVO> lstDept, string strDateBegin, string strDateEnd, string p_strHjalririaID, out DataTable dt);

		long m_lngGetOpDept(string p_strHjalririaID, out DataTable p_dtbDept);

		/// <summary>
		/// The name differs from m_lngGetOpDept by one letter; this one uses the other ID spelling
		/// and also takes a doctor ID.
		/// </summary>
		long m_lngGetOpdDept(string p_strHjalririaId, string p_strDoctorID, out DataTable p_dtbDept);

		long m_lngGetZZYS(string strStartDate, string strEndDate, string p_strHjalririaID, out DataTable dtbResult);
	}
}
