using System;
using com.obsania.jalmeDor.ValueObject;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsmedstorewinque 门诊药房调度。
	/// </summary>
	[Serializable]
	public class clsmedstorewinque:clsJALMEDOR_BaseVO
	{
		#region
		/// <summary>
		/// 药房窗口ID
		/// </summary>
		public string m_strWINDOWID_CHR = null;
		/// <summary>
		/// 窗口类型，1挂号  2划价  3发药
		/// </summary>
		public int m_intWINDOWTYPE_INT;
		/// <summary>
		/// 药房ID
		/// </summary>
		public string m_strMEDSTOREID_CHR = null;
		/// <summary>
		/// 处方号
		/// </summary>
		public string m_strOUTPATRECIPEID_CHR = null;
		/// <summary>
		/// 处方类型
		/// </summary>
		public string m_strRECIPETYPE_CHR = null;
		/// <summary>
		/// 排队位置
		/// </summary>
		public int m_intWaitNO = 0;
		/// <summary>
		/// Starts at 0 like m_intWaitNO. m_intWINDOWTYPE_INT has no initializer and also starts at
		/// 0, outside its documented 1 to 3.
		/// </summary>
		public int m_intSid = 0;
		#endregion
	}
}
