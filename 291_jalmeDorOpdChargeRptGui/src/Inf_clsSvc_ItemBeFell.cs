using System.Data;
using System.Data.Odbc;
using com.obsania.Utility;
using System.Security.Principal;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// GetItemCollect and m_lngGetItemEntry have identical parameter lists, so swapping the two
	/// names still compiles and queries the other record set. Dates go as strings, unlike the
	/// DateTime ranges elsewhere.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_ItemBeFell")]
	public interface Inf_clsSvc_ItemBeFell
	{

		/// <summary>
		/// 获取项目明细
		/// </summary>
		long GetItem(string itemName, string p_strHjalririaID, out DataTable dtbResult);

		/// <summary>
		/// 重收记录查询
		/// </summary>
		/// <param name="p_strBegin">开始时间</param>
		/// <param name="p_strEnd">结束时间</param>
		/// <param name="p_ITEMID">项目编码</param>
		long GetItemCollect(int p_DataType, int p_intRecipeType, string p_strBegin, string p_strEnd, string p_ITEMID, string p_strHjalririaID, out DataTable p_dtResult);

		/// <summary>
		/// 获取退费记录
		/// </summary>
		/// <param name="p_DataType">数据类型</param>
		/// <param name="p_strBegin">开始时间</param>
		/// <param name="p_strEnd">结束时间</param>
		/// <param name="p_ITEMID">项目编码</param>
		long m_lngGetItemEntry(int p_DataType, int p_intRecipeType, string p_strBegin, string p_strEnd, string p_ITEMID, string p_strHjalririaID, out DataTable p_dtResult);


	}
}
