using System;
namespace jalmeDor.Emr.ValueObject
{
	//
	// 摘要:
	//     用药知情同意书内容
	[Serializable]
	public class clsMedicationConsentContent : clsTrackRecordContent
	{
		//
		// 摘要:
		//     病历号 
		public string m_strBLno= string.Empty;

		//
		// 摘要:
		//     签名日期 
		public DateTime m_dtmSignDate= DateTime.MinValue;

		//
		// 摘要:
		//     诊断纯文本 
        public string m_strDiagnose_Right = string.Empty;
		//
		// 摘要:
		//     诊断 
		public string m_strDiagnose= string.Empty;

		//
		// 摘要:
		//      诊断XML格式
		public string m_strDiagnoseXML= string.Empty;

		//
		// 摘要:
		//     用药风险 
		public string m_strCheck= string.Empty;

		//
		// 摘要:
		//     签字1
		public string m_strSign1= string.Empty;

		//
		// 摘要:
		//     签字2
		public string m_strSign2= string.Empty;

		//
		// 摘要:
		//     签字3
		public string m_strSign3= string.Empty;
		//
		// 摘要:
		//     主治医师ID
		public string m_strMainDoctorID= string.Empty;
		//
		// 摘要:
		//     主治医师姓名
		public string m_strMainDoctorName= string.Empty;
		
	}
}
