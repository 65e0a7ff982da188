/*
 * Carries one call event for a room display: the previous, current and next patients, the call
 * type, and the room and doctor identity.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// The three patient references start null, so code reading them must handle a missing previous
    /// or next patient. The strings start empty.
    /// </summary>
    [Serializable]
    public class clsVO_CallInfo : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{

		#region 属性区域

		/// <summary>前一个病人数据（为后台线程提供相应编号）</summary>
		public clsVO_CallPatient m_objPreviousPatient;
		/// <summary>当前病人数据</summary>
		public clsVO_CallPatient m_objCurrentPatient;
		/// <summary>下一个病人数据（为后台线程提供相应编号）</summary>
		public clsVO_CallPatient m_objNextPatient;
		/// <summary>叫号类型：Call：呼叫，Pass：跳过</summary>
		public string m_strType = string.Empty;

		/// <summary>诊室ID</summary>
		public string m_strRoomId = string.Empty;
		/// <summary>诊室名称</summary>
		public string m_strRoomName = string.Empty;
		/// <summary>诊室的显示编号</summary>
		public string m_strRoomNumber = string.Empty;

		/// <summary>医师ID</summary>
		public string m_strDoctorId = string.Empty;
		/// <summary>医师姓名</summary>
		public string m_strDoctorName = string.Empty;

		#endregion
 
	}
}
