/*
 * Declares the service contract for querying inpatient doctor orders. One call returns a
 * department table. The other returns order rows filtered by date range, department, inpatient ID
 * and order name. Both return a long status and hand their data back through an out DataTable.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using System.Data.SqlClient;
using jalmeDor.Base.Global.Data;

namespace Ipd.Doctor.Rpt.Svc
{
	[ComImportAttribute ( "Ipd.Doctor.Rpt.Svc.dll " , "jalmeDor.Ipd.Doctor.Rpt.Svc.clsOrderQuerySvc" )]
	public interface Inf_clsOrderQuerySvc
    {
        /// <summary>
		/// 函数名:m_lngGetDept
		/// 参数:
		///		      p_dtbValue:科室信息
		///              		 p_strHjalririaID：医院ID
		/// 返回值:li_rtn:1--成功 -1--失败
		/// 功能描述:获取科室信息
		/// </summary>
		long m_lngGetDept(IPrincipal p_objPrincipal,out DataTable p_dtbValue,string p_strHjalririaID);
        /// <summary>
		/// 函数名:m_lngGetOrderQuery
        /// 返回值:li_rtn:1--成功 -1--失败
		/// 功能描述:获取住院医嘱查询结果
		/// </summary>
		long m_lngGetOrderQuery(IPrincipal p_objPrincipal, DateTime p_dtStart, DateTime p_dtEnd, string p_strDeptID,string p_strInpatientid,string p_strOrderName, out DataTable p_dtbValue, string p_strHjalririaID);
    }
}
