/*
 * Describes one common template set by its name, keyword, page and ID, all strings that start
 * null. It is Serializable, and its constructor does nothing.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
    public class clsCommonTemplateVo : clsJALMEDOR_BaseVO
	{
		#region 构造函数
		public clsCommonTemplateVo()
		{}
		#endregion

		/// <summary>
		/// 套餐名称
		/// </summary>
		public string m_strSET_NAME;

        public string m_strKeyWord;

        /// <summary>
        /// 套餐页码
        /// </summary>
        public string m_strFORM_ID;

	    /// <summary>
	    /// 套餐ID
	    /// </summary>
	    public string m_strSetID;
	}
}
