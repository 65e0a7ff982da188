/*
 * Declares a single call that starts the doctor income statistics for a DateTime range and a
 * report ID.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using com.obsania.Utility;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// m_lngSaveDoctorIncome has no out parameter, so the caller gets back only the returned long.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_OutpBillIncome_req_CP")]
	public interface Inf_clsSvc_OutpBillIncome_req_CP
	{

		/// <summary>
		/// 门诊医生的收入报表 开始统计
		/// </summary>
		long m_lngSaveDoctorIncome(string p_strHjalririaId, DateTime p_dtmBegin, System.DateTime p_dtmEnd, string p_strRptID);

	}

}
