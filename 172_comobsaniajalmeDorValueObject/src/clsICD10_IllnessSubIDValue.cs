using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:ILLNESS_SUB_ID 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsICD10_IllnessSubIDValue : clsJALMEDOR_BaseVO
	{
		#region 列名量
		public  string m_strIllnessSubID    ;			//疾病子ID
		/// <summary>
		/// Parent key, matching m_strIllnessID in the top level record; detail records point here
		/// through m_strIllnessSubID.
		/// </summary>
		public  string m_strIllnessID       ;			//疾病ID
		public  string m_strIllnessSubName  ;			//疾病子名称
		public  string m_strDiscription     ;			//描述
		public  string m_strPYCode          ;			//拼音简码
		public  string m_strStatCode        ;			//统计码
		public  string m_strLesserCode      ;			//子码
		public  string m_strStatus          ;			//Status
		public  string m_strDeActivedDate   ;			//失效时间
		public  string m_strOperaterID      ;			//操作者ID
		#endregion
	}
}
