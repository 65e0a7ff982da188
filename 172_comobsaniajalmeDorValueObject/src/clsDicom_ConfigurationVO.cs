using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDicom_ConfigurationVO 的摘要说明。
	/// </summary>
	[System.Serializable]
	public class clsDicom_ConfigurationVO : clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///远程SCP(PACS Server)的IP地址
		///</summary>
        public string strRemote_SCP_Address=null ;
		///<summary>
		///远程SCP(PACS Server)的端口
		///</summary>
		public string strRemote_SCP_Port=null;
		///<summary>
		///远程SCP(PACS Server)的AE Title
		///</summary>
		public string strRemote_AET_Name=null ;
		///<summary>
		///本地(PC)的AE Title
		///</summary>
		public string strLocal_AET_Name=null;
		#endregion

		/// <summary>
		/// All four settings start null; the port is held as a string and must be parsed before use
		/// as a number.
		/// </summary>
		public clsDicom_ConfigurationVO()
		{
		}
	}
}
