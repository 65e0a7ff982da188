/*
 * Outpatient dispensing window configuration that links a configuration window and a giving window
 * to a medicine store.
 */
using System;
using com.obsania.jalmeDor.ValueObject;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedSendConfig_VO 门诊药品发药窗口配置。
	/// </summary>
	[Serializable]
	public class clsMedSendConfig_VO:clsJALMEDOR_BaseVO
	{
		#region
		public  int m_intSeq = 0;
		/// <summary>
		/// Window IDs and names start null, while the store ID and name start empty.
		/// </summary>
		public  string m_TreatWinID_chr = null;
		public  string  m_strConfigWinName = null;
		public  string m_GiveWinID_chr = null;
		public string m_strGiveWinName = null;
		public int m_intOrder = 0;
		public string m_strMedStoreID = "";
		public string m_strMedStoreName = "";
		#endregion
	}
}
