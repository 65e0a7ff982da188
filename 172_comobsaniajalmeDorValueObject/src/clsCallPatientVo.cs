/*
 * Carries the patient name and window number to send to the large screen; both start null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsCallPatientVo:clsJALMEDOR_BaseVO
	{
		#region
		//要发送到大屏的患者姓名
		public string m_strPatientName = null;
		//要发送到大屏的窗口序号
		public string m_strServerNo = null;
		#endregion
	}
}
