using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsYBGD03_VO 的摘要说明。
	/// </summary>
	/// 
	[Serializable]
	public class clsYBGD03_VO
	{
		public clsYBGD03_VO()
		{
		}
		/// <summary>
		/// Amounts, ratios and the cover start date are plain strings that start null.
		/// </summary>
		public string m_strCODE;//领导干部代码
		public string m_strdesc;//领导干部人员姓名
		public string m_strCLASS;//级别
		public string  m_strRC;//比例
		public string m_strJE;//额度
		public string m_strRJCFE ;//日均可用额度
		public string m_strBNK_CODE;//开户银行代码
		public string m_strBNK_ACNR;//银行账号
		public string m_strG_JE;//工伤额度
		public string m_strG_RATION;//工伤审批人意见标志
		/// <summary>
		/// G_RC and S_RC share the comment 自理比例; only the prefix tells them apart.
		/// </summary>
		public string m_strG_RC;//自理比例
		public string m_strS_JE;//商险额度
		public string m_strS_RATION;//商险审批人意见标志
		public string m_strS_RC;//自理比例
		public string m_strBILI;//比例
		public string m_strPROMISE;//承保起始日期
		public string m_strHOS_TYPE;//医疗机构类别
		public string m_strCLASS_TYPE;//床位等级类别
		public string m_strPAY_TYPE;//人员类别
	}
}
