/*
 * Describes one patient as shown on a call screen: whether this is the patient being called, call
 * and queue numbers, name, sex, registration type and status texts.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Every field except the bool is a string starting empty, so counts such as m_strRegDateSpace
    /// arrive as text ready for display.
    /// </summary>
    [Serializable]
    public class clsVO_CallPatient : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{


		#region 属性区域

		/// <summary>是否是被叫到的病人</summary>
		public bool m_blnIsCallPatient;

		/// <summary>病人的叫号序列号</summary>
		public string m_strCallNo = string.Empty;
        
		/// <summary>病人姓名</summary>
		public string m_strPatientName = string.Empty;
        
		/// <summary>病人性别</summary>
		public string m_strPatientSex = string.Empty;

		/// <summary>病人的排队队号</summary>
		public string m_strOrderNo = string.Empty;

		/// <summary>挂号类型名称</summary>
		public string m_strRegTypeName = string.Empty;
        
		/// <summary>当前病人到屏幕下一个病人的人数</summary>
		public string m_strRegDateSpace = string.Empty;

		/// <summary>再</summary>
		public string m_strIsAgain = string.Empty;

		/// <summary>优</summary>
		public string m_strIsPrior = string.Empty;

		/// <summary>状态</summary>
		public string m_strStatusText = string.Empty;

		#endregion
  
	}
}
