/*
 * Serializable configuration for one lab instrument: serial port settings, command strings, the
 * data parsing assembly and namespace, and the acquisition computer address.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// lis接口
	/// </summary>
	[Serializable]
	public class clsLIS_Equip_ConfigVO : clsJALMEDOR_BaseVO
	{
		public string strLIS_Instrument_ID = null;
		public string strLIS_Instrument_Name = null;
		public string strLIS_Instrument_Model = null;
		/// <summary>
		/// Every serial setting is a string, so callers convert values such as the baud rate before
		/// opening a port.
		/// </summary>
		public string strCOM_No = null;
		public string strBaud_Rate = null;
		public string strData_Bit = null;
		public string strStop_Bit = null;
		public string strParity = null;
		public string strFlow_Control = null;
		public string strReceive_Buffer = null;
		public string strSend_Buffer = null;
		public string strSend_Command = null;	
		public string strSend_Command_Internal = null;
		public string strData_Analysis_DLL = null;
		public string strData_Analysis_Namespace = null;
		public string strData_Acquisition_Computer_IP = null;

        public override string ToString()
        {
            // For name "A1" and model "X" this gives "A1(X)"; a null part becomes empty because
            // string concatenation treats null as empty.
            return strLIS_Instrument_Name + "(" + strLIS_Instrument_Model + ")";
        }
    }
}
