/*
 * Declares calls for daily sick-area reporting. They list sick areas, report departments by date
 * or date range, read sick room log details, read patient debt, update a transfer log status, and
 * look up a medicine print name. Reads return a DataTable or a string through out parameters. Each
 * call returns a long status with an IPrincipal first and the hjalriria ID last.
 */
#region
	using System;using System.Collections.Generic;using System.Text;
	using System.Data;
	using System.Security.Principal;using jalmeDor.Base.ObjectGenerator;
	using jalmeDor.Ipd.ValueObject;
#endregion
namespace jalmeDor.Ipd.Nurse.Svc
{
	[ComImport("Ipd.Nurse.Svc.dll","jalmeDor.Ipd.Nurse.Svc.clsPatientDailySvc")]
	public interface Inf_clsPatientDailySvc
	{
		long m_lngGetsickArea(IPrincipal p_objPrincipal ,out DataTable p_dtbResult , string p_strHjalririaID);
		/// <summary>
		/// This overload adds a bool all-flag and an employee ID to the area list query.
		/// </summary>
		long m_lngGetsickArea(IPrincipal p_objPrincipal, bool p_blnIsAll, string p_strEmpID ,out DataTable p_dtbResult , string p_strHjalririaID);
		/// <summary>
		/// Takes the date as a string, while m_lngRepDeptByDate takes a DateTime range.
		/// </summary>
		long m_lngRepAllDeptByDate(IPrincipal p_objPrincipal, string p_strDeptID, string strDateTime ,out DataTable p_dtbResult , string p_strHjalririaID);
		long m_lngRepDeptByDate(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtFromTime, DateTime p_dtToTime ,out DataTable p_dtbResult , string p_strHjalririaID);
		/// <summary>
		/// Takes a single stat time and an integer type. GetAllSickRoomLogDetail adds an end time
		/// for a range.
		/// </summary>
		long GetSickRoomLogDetail(IPrincipal p_objPrincipal, string AreaID, DateTime dtStatTime, int Type_int ,out DataTable dtbResult , string p_strHjalririaID);
		/// <summary>
		/// This overload adds a leading integer type. The rest of the filters are the same as in
		/// the overload below: area, register ID, stat date, inpatient ID and patient card ID.
		/// </summary>
		long m_lngGetPatientDebt(IPrincipal p_objPrincipal, int type, string AreaID, string RegisterId, DateTime StatDate, string InpatientId, string PatientCardId ,out DataTable dtbResult , string p_strHjalririaID);
		long m_lngGetPatientDebt(IPrincipal p_objPrincipal, string AreaID, string RegisterId, DateTime StatDate, string InpatientId, string PatientCardId ,out DataTable dtbResult , string p_strHjalririaID);
		/// <summary>
		/// The only write in this interface; it takes one transfer record.
		/// </summary>
		long m_lngUpdateSickRoomLOGSTAT(IPrincipal p_objPrincipal, clsT_Opr_Bih_Transfer_VO p_objRecord , string p_strHjalririaID);
		long GetAllSickRoomLogDetail(IPrincipal p_objPrincipal, string AreaID, DateTime p_dtStatTime, DateTime p_dtToTime, int Type_int ,out DataTable dtbResult , string p_strHjalririaID);
		long m_lngGetMedPrintName(IPrincipal p_objPrincipal, string p_strMedicineID ,out string p_strPrintName , string p_strHjalririaID);
	}
}
