using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 同步医嘱字典
	/// </summary>
	[Serializable]
	public class clsChargeItemSynToOrderDic : clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// 子收费项目编码
		/// </summary>
		public string m_strSubChargeItemID = null;
		/// <summary>
		/// 收费项目编码
		/// </summary>
		public string m_strChargeItemID = null;
		/// <summary>
		/// 数量
		/// </summary>
		public int m_intQuality = 1;
		/// <summary>
		/// 类型
		/// </summary>
		public int m_intType = 1;
        /// <summary>
        /// Starts at 0, unlike m_intQuality and m_intType, which default to 1.
        /// </summary>
        public int m_intUseScope = 0;
        /// <summary>
        /// 是否含常规用法,用于自动展开医嘱，(1 不适用,更新缓存时间根据数据字典得到1 我院Ywlb.Cache该标志无效,2:非常规用法,3:常规用法)
        /// </summary>
        public int m_intContinueUseType = 0;
     }
}
