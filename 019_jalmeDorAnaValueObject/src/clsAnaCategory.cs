using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药物分类。
    /// </summary>
    [Serializable]
	public class clsAnaCategory
	{
		public string strCategoryID;	// 药物分类ID
		public string strCategoryName;	// 药物分类名称
		/// <summary>
		/// No base VO, and all three fields start null.
		/// </summary>
		public string strCategoryType;	// 药物分类类别
	}
}
