using System;

namespace com.obsania.Utility
{
	/// <summary>
	/// 顯示數值事件委托
	/// </summary>
	public delegate void ShowValueEventHandler(object sender, clsShowValueEventArgs e);

	/// <summary>
	/// 消息處理委托
	/// </summary>
	public delegate void delHandleMessage(string strMessage, string strSenderName);

	/// <summary>
	/// 比較類型
	/// </summary>
	public enum enmComparerType : int
	{
		/// <summary>
		/// Each member has a fixed number, so values stored or compared as integers keep their
		/// meaning if members are reordered.
		/// </summary>
		String = 0,
		Numeric = 1,
		DateTime = 2,
	}
}
