using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 诊疗项目类别
	/// </summary>
	[Serializable]
	public class clsCharegeItemCat_VO : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 类别ID
		/// </summary>
		public string m_strItemCatID = null;
		/// <summary>
		/// 类别名称
		/// </summary>
		public string m_strItemCatName = null;
        /// <summary>
        /// 类别行政编码
        /// </summary>
        public string m_strGOVTOPCHARGE;
    }
}
