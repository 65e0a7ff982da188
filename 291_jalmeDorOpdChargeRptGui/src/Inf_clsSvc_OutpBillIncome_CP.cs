using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Odbc;
using com.obsania.Utility;
using System.Security.Principal;
using System.Security.Permissions;
using jalmeDor;
using System.Runtime.InteropServices;
using jalmeDor.Opd.ValueObject;
using System.Data.SqlClient;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// The hjalriria ID is spelled p_strHjalririaId in some methods and p_strHjalririaID in others.
	/// Only its position matters to callers.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_OutpBillIncome_CP")]
	public interface Inf_clsSvc_OutpBillIncome_CP
	{

		/// <summary>
		/// A method with the same name in Inf_clsWaitDiagListManageSvc takes an extra hjalriria
		/// parameter, so the two calls are not interchangeable.
		/// </summary>
		long m_lngGetChargeNoBalance(string p_strHjalririaId, string p_strBeginDate, string p_strEndDate, out DataTable p_dtResult);

		/// <summary>
		/// 门诊医生的收入报表
		/// </summary>
		/// <param name="p_strHjalririaID">院区ID</param>
		long m_lngGetDoctorShare(string p_strSQL, string p_strHjalririaID, out DataTable dtbResult);

		/// <summary>
		/// 门诊医生的收入报表 获取最近指定期数几期历史数据
		/// </summary>
		/// <param name="p_strHjalririaId">院区ID</param>
		long m_lngGetDoctorIncome_historyTime(string p_strHjalririaId, out DateTime[] dtmHistoryTime);

		/// <summary>
		/// 根据登录的工号获单位信息
		/// </summary>
		long m_lngGetDeptEmp(string p_strEmpID, string p_strHjalririaID, out List<clsDepartmentVO> lstDept);
	}
}
