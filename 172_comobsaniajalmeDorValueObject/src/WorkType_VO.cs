/*
 * Serializable record holding two public string fields, wtcode and wtname.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 挂号类别 操作对象
	/// </summary>
	[Serializable]
	public class WorkType_VO:clsJALMEDOR_BaseVO
	{
		public string wtcode;
		public string wtname;
	}
}
