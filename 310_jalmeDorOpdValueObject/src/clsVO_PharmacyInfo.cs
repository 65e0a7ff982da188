/*
 * Carries a pharmacy window call message: a type marker and a message text, both starting empty.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsVO_PharmacyInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{


		#region 属性区域

		/// <summary>叫号类型：药房窗口开始发药时调用CALLDRUG标识，状态改变调用CHANGEREMARK标识</summary>
		public string m_strType = string.Empty;
		/// <summary>标识号</summary>
		public string m_strMessage = string.Empty;
 
		#endregion

	}
}
