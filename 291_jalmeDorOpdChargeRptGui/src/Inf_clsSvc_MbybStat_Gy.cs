/*
 * Declares an outpatient report contract filtered by payment type. m_lngGetPayType looks up
 * payment types by a list of keys. m_lngMbybStat_Gy takes a DateTime range with such a key list
 * and returns detail rows in one table.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.SqlClient;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using com.obsania.Utility;
using System.Runtime.InteropServices;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// Both methods take the payment type keys as the same List&lt;string&gt; type, each followed
	/// by the hjalriria ID and one out DataTable.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_MbybStat_Gy")]
	public interface Inf_clsSvc_MbybStat_Gy
	{

		/// <summary>
		/// 获取支付方式
		/// </summary>
		/// <param name="p_lstPayTypeId">支付方式主键</param>
		/// <param name="p_dtPayType">支付方式</param>
		long m_lngGetPayType(List<string> p_lstPayTypeId, string p_strHjalririaID, out DataTable p_dtPayType);

		/// <summary>
		/// 门诊未报医保明细
		/// </summary>
		/// <param name="dtStart">开始时间</param>
		/// <param name="dtEnd">结束时间</param>
		/// <param name="p_lstPayTypeId">支付方式主键</param>
		/// <param name="p_dtbMbybStat_Gy">门诊未报医保明细</param>
		long m_lngMbybStat_Gy(System.DateTime dtStart, System.DateTime dtEnd, List<string> p_lstPayTypeId
			, string p_strHjalririaID
			, out DataTable p_dtbMbybStat_Gy);

	}
}
