using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// VO:ILLNESS_ID 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsICD10_IllnessIDValue : clsJALMEDOR_BaseVO
	{
		#region 列名量
		/// <summary>
		/// Top level of the three diagnosis levels; sub records point back here through
		/// m_strIllnessID.
		/// </summary>
		public  string m_strIllnessID   ;		//疾病ID
		public  string m_strIllnessName;		//疾病名称
		public  string m_strIllnessCategoryID;	//疾病类别
		public  string m_strPYCode;				//拼音简码
		public  string m_strStatCode;			//统计码
		public  string m_strLesserCode;			//子码
		public  string m_strStatus;				//Status
		public  string m_strDeActivedDate;		//失效时间
		public  string m_strOperaterID;			//操作者ID


		#endregion
	}
}
