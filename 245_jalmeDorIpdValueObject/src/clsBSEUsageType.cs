using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 用法类
	/// </summary>
    [Serializable]
    public class clsBSEUsageType
	{
        #region 公有字段
		/// <summary>
		/// 用法ID
		/// </summary>
		public string m_strUsageID = "";
		/// <summary>
		/// 用法名称
		/// </summary>
		public string m_strUsageName = "";
		/// <summary>
		/// 用法快捷键
		/// </summary>
		public string m_strUserCode = "";
		/// <summary>
		/// 用法拼音码
		/// </summary>
		public string m_strPYCODE_VCHR = "";
		/// <summary>
		/// 用法五笔码
		/// </summary>
		public string m_strWBCODE_VCHR = "";
		/// <summary>
		/// 用法是否一次配药 
		/// </summary>
		public int m_intSCOPE_INT = 0;
		/// <summary>
		/// 医嘱用药分为注射药品和口服药品
		/// </summary>
		public int m_intPUTMED_INT = 0;
		/// <summary>
		/// 皮试
		/// </summary>
		public int m_intTEST_INT = 0;
        /// <summary>
        /// 药剂分类 中药-2 西药-3
        /// </summary>
        public string m_strMedicinePrepTypeID = string.Empty;
        #endregion
    }
}
