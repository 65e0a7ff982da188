/*
 * Serializable serial port setup for a device model: port, baud rate, data and stop bits, parity,
 * flow control, buffers, send commands, and the parsing DLL and namespace.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 仪器串口设置
	/// </summary>
	[Serializable]
	public class clsLisDeviceSerialSetUp_VO : clsJALMEDOR_BaseVO
	{
		
		/// <summary>
		/// Every setting is a string defaulting to null, so readers must handle absent values and
		/// parse numbers themselves.
		/// </summary>
		public string m_strCOMNO_CHR = null;
		public string m_strBAULRATE_CHR = null;
		public string m_strDATABIT_CHR = null;
		public string m_strSTOPBIT_CHR = null;
		public string m_strPARITY_CHR = null;
		public string m_strFLOWCONTROL_CHR = null;
		public string m_strRECEIVEBUFFER_CHR = null;
		public string m_strSENDBUFFER_CHR = null;
		public string m_strSENDCOMMAND_CHR = null;
		public string m_strSENDCOMMANDINTERNAL_CHR = null;
		public string m_strDATAANALYSISDLL_VCHR = null;
		public string m_strDATAANALYSISNAMESPACE_VCHR = null;
		public string m_strDEVICE_MODEL_ID_CHR = null;
		public string m_strDeviceModelDec = null;
	}
}
