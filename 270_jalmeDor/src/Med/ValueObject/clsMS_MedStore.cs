/*
 * Serializable pair of a store-type ID and name whose ToString yields the name.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 药库类型ValueObject]<br></br>
	/// </summary>
	[Serializable]
	public class clsMS_MedStore :clsJALMEDOR_BaseVO
	{
		#region V0变量定义
		/// <summary>
		/// 药库类型ID
		/// </summary>
		public string m_strMEDSTOREID_CHR = string.Empty;
		/// <summary>
		/// 药库类型名称
		/// </summary>
		public string m_strMEDSTORENAME_VCHR = string.Empty;
		#endregion

		#region ToString

        /// <summary>
        /// Any text conversion of the object shows the name, which is an empty string until
        /// assigned, and never the ID.
        /// </summary>
        public override string ToString()
        {
            return m_strMEDSTORENAME_VCHR;
        }

		#endregion
	}
}
