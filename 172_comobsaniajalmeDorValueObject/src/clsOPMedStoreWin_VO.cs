using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsOPMedStoreWin_VO 门诊药房窗口。
	/// </summary>
	[Serializable]
	public class clsOPMedStoreWin_VO:clsJALMEDOR_BaseVO
	{
		#region
		/// <summary>
		/// A new window defaults to type 2 (pricing) and status 2 (suspended) until it is set
		/// otherwise.
		/// </summary>
		public clsMedStore_VO m_objMedStore;
		public string m_strWindowID = null;
		public string m_strWindowName = null;
		//窗口类型，1挂号  2划价  3发药
		public int m_intWindowType = 2;
		//工作状态,0正在工作   2挂起
		public int m_intWorkStatus = 2;
		//窗口属性 0 西药发药窗口 1 草药发药窗口 2 中成药发药窗口
		public string m_strWinprop="0";
		public int m_intHerbal = 0;
		#endregion

	}
}
