using System;
using System.Data;
using System.Data.Odbc;
using com.obsania.Utility;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using jalmeDor.Base.ObjectGenerator;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// One settlement query over a DateTime range for one hjalriria. Results come back only through
	/// the out table.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_IcCardDealStat")]
	public interface Inf_clsSvc_IcCardDealStat
	{

		/// <summary>
		/// 就诊卡/健康卡结算统计
		/// </summary>
		long m_lngIcCardDealStat_Gy(System.DateTime dtStart, System.DateTime dtEnd
			, string p_strHjalririaID
			, out DataTable p_dtbIcCardDealStat_Gy);

	}
}
