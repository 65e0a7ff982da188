using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsThreeMeasureXmlValue 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsThreeMeasureXmlValue // 只是包含需要画到图片上面的XML数据
	{
		/// <summary>
		/// 记录时间
		/// </summary>
		public string m_strRecordDate;
		/// <summary>
		/// 特别事件XML
		/// </summary>
		public string m_strSpecialDateXml;
		/// <summary>
		/// 其他事件
		/// </summary>
		public string m_strEventXml;
		/// <summary>
		/// 呼吸XML
		/// </summary>
		public string m_strBreathXml;
		/// <summary>
		/// 入量XML
		/// </summary>
		public string m_strInputXml;
		/// <summary>
		/// 排便XML
		/// </summary>
		public string m_strDejectaXml;
		/// <summary>
		/// 小便XML
		/// </summary>
		public string m_strPeeXml;
		/// <summary>
		/// 出量XML
		/// </summary>
		public string m_strOutStreamXml;
		/// <summary>
		///  平压XML
		/// </summary>
		public string m_strPressureXml;
		/// <summary>
		///  收缩xml
		/// </summary>
		public string m_strPressureXml2;
		/// <summary>
		///  体重xml
		/// </summary>
		public string m_strWeightXml;
		/// <summary>
		///  皮试testXML
		/// </summary>
		public string m_strSkinTestXml;
		/// <summary>
		/// 其他项XML;
		/// </summary>
		public string m_strOtherXml;
		/// <summary>
		/// 脉搏XML
		/// </summary>
		public string m_strPulseXml;
		/// <summary>
		/// 体温XML
		/// </summary>
		public string m_strTemperatureXml;
		/// <summary>
		/// 其他项名称
		/// </summary>
		public string m_strOtherName;
	}
}
