using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 系统类型
	/// </summary>
	[Serializable]
	public class clsItemCatMapping_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 自定义编码
		/// </summary>
		public string m_strCatMappingID;
		/// <summary>
		/// 费用类别编码
		/// </summary>
		public string m_strNo;
		/// <summary>
		/// 费用类别
		/// </summary>
		public string m_strCat;
        /// <summary>
        /// Has no initializer, so it is null until set.
        /// </summary>
        public string m_strExecDeptID;
    }
}
