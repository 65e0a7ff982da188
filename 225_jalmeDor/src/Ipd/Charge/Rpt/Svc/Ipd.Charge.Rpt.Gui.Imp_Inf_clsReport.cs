/*
 * Declares the inpatient report queries: doctor performance, employee and department lookups,
 * operating room costs, patient cost lists, prepay and bank card reports. Date ranges are passed
 * as strings in the doctor performance methods and as DateTime values in the cost methods.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using jalmeDor.Base.Global.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReport")]
    public interface Inf_clsReport
    {
        /// <summary>
        /// Returns seven tables, and each one also has its own single-table method below. Each of
        /// those takes only the inputs it needs: MedCatArr only for the medicine and non-medicine
        /// sums, and FeeType for the doctor, fee, medicine and non-medicine sums.
        /// </summary>
        long m_lngRptDoctorPerformance(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, string MedCatArr, int FeeType, out DataTable dtDoct, out DataTable dtDept, out DataTable dtPersonNums, out DataTable dtBedDays, out DataTable dtFeeSum, out DataTable dtMedSum, out DataTable dtNonMedSum, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_Doct(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, int FeeType, out DataTable dtDoct, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_Dept(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, out DataTable dtDept, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_PersonNums(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, out DataTable dtPersonNums, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_BedDays(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, out DataTable dtBedDays, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_FeeSum(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, int FeeType, out DataTable dtFeeSum, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_MedSum(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, string MedCatArr, int FeeType, out DataTable dtMedSum, string p_strHjalririaID);
        long m_lngRptDoctorPerformance_NonMedSum(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string DoctIDArr, string MedCatArr, int FeeType, out DataTable dtNonMedSum, string p_strHjalririaID);
        /// <summary>
        /// Three overloads of m_lngGetEmployee return all employees as a DataTable, all employees
        /// as a Dictionary&lt;string, string&gt;, or one employee looked up by EmpNo. The first two
        /// differ only by the type of their out parameter.
        /// </summary>
        long m_lngGetEmployee(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);
        long m_lngGetEmployee(IPrincipal p_objPrincipal, out Dictionary<string, string> m_DicEmployee, string p_strHjalririaID);
        long m_lngGetEmployee(IPrincipal p_objPrincipal, string EmpNo, out string EmpID, out string EmpName, string p_strHjalririaID);
        long m_lngGetOperatingRoomCosts(IPrincipal p_objPrincipal, string p_strDepId, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Same signature as m_lngGetOperatingRoomCosts, so a call to the wrong one still compiles.
        /// </summary>
        long m_lngGetOperatingRoomCostsAcount(IPrincipal p_objPrincipal, string p_strDepId, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// Takes only an end DateTime and no begin date, as does m_lngGetPrePay.
        /// </summary>
        long m_lngGetPatientsCostList(IPrincipal p_objPrincipal, string p_strDepId, DateTime p_dtmEnd, out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetPrePay(IPrincipal p_objPrincipal, string p_registerID, DateTime p_dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID);
        /// <summary>
        /// order and p_intFlag are plain ints whose accepted values are set by the implementation.
        /// The range here is passed as strings rather than DateTime values.
        /// </summary>
        long m_lngRptGetBankCard(IPrincipal p_objPrincipal, int order, string p_strStart, string p_strEnd, int p_intFlag, out DataTable p_dtbBankCard, string p_strHjalririaID);
        long m_lngGetDeptname(IPrincipal p_objPrincipal, string p_strDepId, out string Deptname, string p_strHjalririaID);
    }
}
