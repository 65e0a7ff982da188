using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 用法字典
	///Note:<br>
	///		1--适应症 <br>
	///		2--禁忌症<br>
	///		3--副作用<br>
	///		4--不良反映<br>
	///		5 --R药禁忌证<br>
	/// </summary>
	[Serializable]
	public class clsUsageType_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 适应症标志  1--适应症 2--禁忌症  3--副作用 4--不良反映 5 --R药禁忌证，6-老年病人特殊警示
		/// </summary>
		public int m_intFlag;
		/// <summary>
		/// 代码
		/// </summary>
		public string m_strUsageID;
		/// <summary>
		/// 中文名字
		/// </summary>
		public string m_strUsageName;
		/// <summary>
		/// 编码
		/// </summary>
		public string m_strUsageCode;
		/// <summary>
		/// 标志
		/// </summary>
		public string m_strUsageType;
		/// <summary>
		/// Lookup codes kept beside m_strUsageCode. Nothing here keeps them in step with
		/// m_strUsageName.
		/// </summary>
		public string m_strUsagePYCODE;
		public string m_strUsageWBCODE;
        /// <summary>
        /// The name is lowercase, unlike the other fields. Binary serialization matches fields by
        /// exact name, so renaming it breaks data already stored or sent.
        /// </summary>
        public string m_strorderid;
        /// <summary>
        /// 使用范围
        /// </summary>
        public int m_intScope;
        /// <summary>
        /// 是否放药用法
        /// </summary>
        public int m_intPutMed;
        /// <summary>
        /// 是否皮试
        /// </summary>
        public int m_intTest;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strOPUsageDesc;
	}
}
