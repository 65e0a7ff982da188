/*
 * Pairs a medicine store window with its send window, each with an ID, a name and an order number;
 * strings start empty and order numbers at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreWindowsVo ，药房窗口表。
	/// </summary>
	[Serializable]
	public class clsMedStoreWindowsVo:clsJALMEDOR_BaseVO
	{
		#region
		public string m_strWindowID = string.Empty;
		public string m_strWindowName = string.Empty;
		public int m_intWindowOrderNo = 0;
		public string m_strSendWindowID = string.Empty;
		public string m_strSendWindowName = string.Empty;
		public int m_intSendWindowOrderNo = 0;
		#endregion
	}
}
