/*
 * Declares the contract for the YB reports: lookups for departments and areas and for YB types,
 * charge queries filtered by YB patient type arrays, YB code, district arrays, department and date
 * range, ration get and save, and patient, trial balance and setting queries per RegID. Each
 * method returns a long and passes its results back through out parameters. All but m_lngGetYBZone
 * take an IPrincipal first. The System.Collections.Generic import serves the Dictionary returned
 * by m_lngGetYBType.
 */
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
using System.Data;
namespace Ipd.Charge.Rpt.Svc
{
        [ComImport("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsYBReportsSvc")]
        public interface Inf_clsYBReportsSvc
        {
			long m_lngGetDeptAndArea(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
			/// <summary>
			/// This overload adds p_strEmpID before the out table. Adding another string ahead of
			/// the out parameter in the first overload would give both the same signature, which C#
			/// rejects.
			/// </summary>
			long m_lngGetDeptAndArea(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtResult, string p_strHjalririaID);
			/// <summary>
			/// An array of YB type IDs goes in and a Dictionary&lt;string, string&gt; comes out,
			/// assigned by the implementation.
			/// </summary>
			long m_lngGetYBType(IPrincipal p_objPrincipal, string[] p_strYBTypeArr, out Dictionary<string, string> p_objDictionary, string p_strHjalririaID);
			/// <summary>
			/// The dates arrive as p_strDateFrom and p_strDateTo strings, so swapping them still
			/// compiles.
			/// </summary>
			long m_lngQueryYBOutPatientOverChargeByOutDate(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strDistictArr, string p_strDeptID, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBOutPatientOverChargeBySpetial(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strYBDistictArr, string p_strDeptID, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBOutPatientOverChargeByDept(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strYBDistictArr, string p_strDeptID, string[] p_strSelfPatTypeIDArr, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBOutPatientOverChargeByDeptHistory(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string p_strYBCode, string[] p_strYBDistictArr, string p_strDeptID, string[] p_strSelfPatTypeIDArr, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, out DataTable p_dtResult, string p_strHjalririaID);
			/// <summary>
			/// Here both string arrays come before the YB code. Passing arguments in the order used
			/// by m_lngQueryYBOutPatientOverChargeByOutDate fails to compile, because a string
			/// would land where a string[] is expected.
			/// </summary>
			long m_lngQueryYBoutpatientinsurechargeinfo(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBoutinsurechargeinfo_disesase(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBPersonChargeInfo(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBPersonChargeInfo_new(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngQueryYBPersonChargeInfo_history(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string[] p_strYBDistictArr, string p_strYBCode, string p_strDeptId, string p_strDateFrom, string p_strDateTo, bool p_blnFlag, decimal p_dmlRation, string p_strOverType, out DataTable p_dtResult, string p_strHjalririaID);
			/// <summary>
			/// One ID, p_strDeptOrAreaId, stands for either a department or an area, and there is
			/// no date range.
			/// </summary>
			long m_lngQueryYBInPatientChargeInfo(IPrincipal p_objPrincipal, string[] p_strYBPatTypeArr, string p_strYBCode, string p_strDeptOrAreaId, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngGetDeptRation(IPrincipal p_objPrincipal, string p_strDeptID, out decimal p_dmlRationMny, string p_strHjalririaID);
			/// <summary>
			/// The amount goes in as a string, but m_lngGetDeptRation returns it as a decimal, so
			/// the caller must convert it before saving.
			/// </summary>
			long m_lngSaveDeptRation(IPrincipal p_objPrincipal, string p_strDeptID, string p_strRationMny, string p_strHjalririaID);
			long m_lngGetYBPatientByRegID(IPrincipal p_objPrincipal, string p_strRegID, out DataTable p_dtYBPatient, string p_strHjalririaID);
			long m_lngGetYBPatientByDeptID(IPrincipal p_objPrincipal, string p_strDeptID, string[] p_strYBTypeIDArr, out DataTable p_dtYBPatient, string p_strHjalririaID);
			long m_lngQueryPatientChargeByTypeByRegID(IPrincipal p_objPrincipal, string p_strRptID, string p_strRegisterID, out jalmeDor.Ipd.ValueObject.clsYBPatientInfo p_objYBPatient, out DataTable p_dtResult, string p_strHjalririaID);
			long m_lngTrialBalanceByPatientRegID(IPrincipal p_objPrincipal, string p_strRegesterID, out jalmeDor.Ins.ValueObject.clsYBPatientChargeInfo_VO p_objYBChargeInfo, string p_strHjalririaID);
			/// <summary>
			/// This overload adds p_strDeptID; both overloads fill a clsYBPatientChargeInfo_VO.
			/// </summary>
			long m_lngTrialBalanceByPatientRegID(IPrincipal p_objPrincipal, string p_strRegesterID, string p_strDeptID, out jalmeDor.Ins.ValueObject.clsYBPatientChargeInfo_VO p_objYBChargeInfo, string p_strHjalririaID);
			long m_lngQueryYBSettingByPatientRegID(IPrincipal p_objPrincipal, string p_strRegesterID, out jalmeDor.Ins.ValueObject.clsYBPatientSettingInfo_VO p_objYBPatSetVO, out jalmeDor.Ins.ValueObject.clsYBZDJBSetting[] p_objYBZDSetVOArr, string p_strHjalririaID);
			long m_lngGetYBZone(string p_strCodeValue, out DataTable p_dtbResult, string p_strHjalririaID);
        }
}
