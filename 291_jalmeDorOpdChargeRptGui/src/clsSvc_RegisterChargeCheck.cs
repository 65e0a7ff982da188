/*
 * Declares the registration and charge check contract plus three enums. One enum is an internal
 * query-expression kind; the two public ones hold row-header icon and control-position values.
 */
using System.Data;
using System.Data.Odbc;
using jalmeDor;
using System.Security.Principal;
using System.Security.Permissions;
using com.obsania.Utility;
using System.Runtime.InteropServices;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
	/// <summary>
	/// The explicit values 0 to 4 fix each member's integer, so reordering the members does not
	/// change their numbers.
	/// </summary>
	internal enum RegisterChargeCheckQureyExpresionType
	{
		Collector = 0,
		Doctor = 1,
		Patient = 2,
		Transaction = 3,
		PayType = 4,
	}

	/// <summary>
	/// m_lngGetRegByDateNew puts its out table first and takes both an enmHjalriria value and a
	/// hjalriria ID string.
	/// </summary>
	[jalmeDor.Base.ObjectGenerator.ComImport("Opd.Charge.Rpt.Svc.dll", "jalmeDor.Opd.Charge.Rpt.Svc.clsSvc_RegisterChargeCheck")]
	public interface Inf_clsSvc_RegisterChargeCheck
	{

		/// <summary>
		/// 取挂号情况
		/// </summary>
		long m_lngGetRegByDateNew(out DataTable dtRegister, string firstdate, string lastdate, string EmpID, string Scope
            , jalmeDor.Base.Global.Data.enmHjalriria p_enmHjalriria, string strHjalririaId);

	  /// <summary>
	  /// Returns charges and payments as two tables in one call.
	  /// </summary>
	  long m_lngGetChargeByDate(string p_strHjalririaId, string strDateStart, string strDateEnd, out DataTable dt, out DataTable dtPayment);

	}


	#region public enum test2

	/// <summary>
	/// The members have no explicit values, so expand is 0 and collapse is 1.
	/// </summary>
	public enum rowHeaderIcons
	{
	    expand,
	    collapse
	}
	#endregion

	#region public enum controlType

	/// <summary>
	/// By declaration order, outside is 0 and middle is 1.
	/// </summary>
	public enum controlType
	{
	    /// <summary>
	    /// 外
	    /// </summary>
	    outside,
	    /// <summary>
	    /// 中
	    /// </summary>
	    middle
	}
	#endregion
}
