using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// 挂号类别
	/// </summary>
	[System.Serializable]
	public class clsRegType_VO : clsJALMEDOR_BaseVO
	{
		public string m_strRegTypeID = "";						//类别编号
		public string m_strRegTypeName = "";					//类别名称
		public string m_strRegTypeMemo = "";					//类别备注
		public string m_strRegTypeNo = "";						//类别代码
		/// <summary>
		/// Flags hold "1" or "0" as strings but start empty, so an unset flag is neither yes nor
		/// no.
		/// </summary>
		public string m_strIsUsing = "";						//是否使用，1使用，0不使用
		public string m_strIsDoctor = "";						//是否专家，1是0不是
		public string m_strIsUrgency = "";						//是否急诊，1是0不是
		public string m_strIsExpertDept = "";					//是否专家科室，1是0不是
	}
}
