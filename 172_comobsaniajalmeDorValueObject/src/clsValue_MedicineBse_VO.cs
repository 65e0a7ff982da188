using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 药品Bse_Vo文件
	/// </summary>
	[Serializable]
	public class clsValue_MedicineBse_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// None of the ID patterns in these comments is enforced here.
		/// </summary>
		public string m_strMedicineStdID;       //药品标准库ID满足正则式 [Cx]*
		public string m_strMedicineID;          //药品ID满足正则式 [HxRx]* 即只有四种药品
		public string m_strAssistCode;          //药品助记符
		public string m_strMedicineName;        //药品名称
		public string m_strProductorID;         //药品产地ID满足正则式 [Rx]*
		public string m_strMedSpec;             //药品规格
		public string m_strMedicinePrepType;    //药品类型
	}
}
