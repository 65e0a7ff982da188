#region
using System.Data.Common;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
#endregion

namespace Ipd.Charge.Rpt.Svc
{
	/// <summary>
	/// clsDoctorInceptPatientQuerySvc : Inf_clsDoctorInceptPatientQuerySvc
	/// </summary>	
	[ComImport("Ipd.Charge.Rpt.Svc.dll","jalmeDor.Ipd.Charge.Rpt.Svc.clsDoctorInceptPatientQuerySvc")]
	public interface Inf_clsDoctorInceptPatientQuerySvc
	{
		///<summary>
		/// m_lngGetDoctorInceptPatientDate
		///</summary>
		long m_lngGetDoctorInceptPatientDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus, string p_strDeptId, bool p_blnIns, out DataTable p_dtbData, string p_strHjalririaID);
		///<summary>
		/// m_lngGetDoctorInceptPatientDetial
		///</summary>
		long m_lngGetDoctorInceptPatientDetial(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strType, string p_strStatus, string p_strDeptId, bool p_blnIns, out DataTable p_dtbData, string p_strHjalririaID);
		///<summary>
		/// m_lngGetInceptPatientData
		///</summary>
		long m_lngGetInceptPatientData(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strType, bool p_blnIns, out DataTable p_dtbDate, string p_strHjalririaID);
		///<summary>
		/// m_lngGetDoctorInceptPatientDetial
		///</summary>
		long m_lngGetDoctorInceptPatientDetial(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strDoctorId, bool p_blnIns, out DataTable p_dtbData, string p_strHjalririaID);
        ///<summary>
        /// m_lngGetAllDept
        ///</summary>
        long m_lngGetAllDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
        ///<summary>
        /// m_lngGetAllEmployee
        ///</summary>
        long m_lngGetAllEmployee(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
	}
}
