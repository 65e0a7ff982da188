using Lis.Base.Gui;


using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.Utility;

using System.Windows.Forms;



namespace jalmeDor.Lis.Base.Gui
{
	#region LIS统一公共枚举
	/// <summary>
	/// 表示操作状态的枚举
	/// </summary>
	public enum enuOperationaStatus
	{
		/// <summary>
		/// 空
		/// </summary>
		None,
		/// <summary>
		/// 保存成功
		/// </summary>
		SaveSuccess,
		/// <summary>
		/// 保存失败
		/// </summary>
		SaveFailure,
		/// <summary>
		/// 审核成功
		/// </summary>
		AuditSuccess,
		/// <summary>
		/// 审核失败
		/// </summary>
		AuditFailure,
	}
	#endregion
}
