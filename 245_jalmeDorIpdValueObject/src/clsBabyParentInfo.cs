using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	///clsBabyParentInfo 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBabyParentInfo:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// 婴儿住院ID
        /// </summary>
		public string m_strBabyInpatientID = string.Empty;
        /// <summary>
        /// 婴儿姓名
        /// </summary>
		public string m_strBabyName = string.Empty;
        /// <summary>
        /// 婴儿床位
        /// </summary>
		public string m_strBabyBedNo = string.Empty;
        /// <summary>
        /// 婴儿性别
        /// </summary>
		public string m_strBabySex = string.Empty;
        /// <summary>
        /// 父母住院ID
        /// </summary>
		public string m_strParentInpatientID = string.Empty;
        /// <summary>
        /// 父母姓名
        /// </summary>
		public string m_strParentName = string.Empty;
        /// <summary>
        /// 父母性别
        /// </summary>
		public string m_strParentSex = string.Empty;
        /// <summary>
        /// 父母年龄
        /// </summary>
		public string m_strParentAge = string.Empty;
        /// <summary>
        /// 父母收费类型
        /// </summary>
		public string m_strParentPayType = string.Empty;
        /// <summary>
        /// 父母科室名称
        /// </summary>
		public string m_strParentDeptName = string.Empty;
        /// <summary>
        /// 父母床位
        /// </summary>
		public string m_strParentBedNo = string.Empty;

		/// <summary>
		/// Every field is initialized to an empty string, so unfilled baby or parent details read
		/// as blanks, never null. Parent age is held as text and is not checked here.
		/// </summary>
		public clsBabyParentInfo()
		{
		}
	}
}
