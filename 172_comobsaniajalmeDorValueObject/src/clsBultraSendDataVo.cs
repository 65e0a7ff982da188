/*
 * Serializable record with a string list that starts null, string fields that start as
 * string.Empty, and an int m_intDone that starts at 0.
 */
using System;
using System.Collections.Generic;
namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsBultraSendDataVo:clsJALMEDOR_BaseVO
	{
		#region VO
        public List<string> m_objPatientWaitList;
		public string m_strIPAddress=string.Empty;
		public string m_strRoomName=string.Empty;

		public string m_strPatientName=string.Empty;
		
		public string m_strPatientCardId=string.Empty;
		
		public int m_intDone=0;
		#endregion//VO
	}
}
