using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatiInfLog_vo 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsPatientInfLog 
	{
		/// <summary>
		/// Not derived from clsJALMEDOR_BaseVO; operatorDate starts at DateTime.MinValue.
		/// </summary>
		public string registerId;
		public string operatorId;
		public DateTime operatorDate;
		public string detail;
		public string desc;
		public int seq=0;
	}
}
