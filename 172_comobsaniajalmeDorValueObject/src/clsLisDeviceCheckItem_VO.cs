/*
 * Serializable device check item keyed by device model and item ID; its graph and QC flags are
 * strings.
 */
namespace com.obsania.jalmeDor.ValueObject
{
	using System;	
	/// <summary>
	/// 仪器检验项目
	/// </summary>
	[Serializable]
	public class clsLisDeviceCheckItem_VO : clsJALMEDOR_BaseVO
	{
		

		public string strDeviceModelID= null;		
		public string strDeviceCheckItemID= null;
		public string m_strDEVICE_MODEL_DESC_VCHR= null;		
		public string strDeviceCheckItemName= null;
		public string strHasGraphResult= null;

		//{9F6B3CEA-F580-4c89-B883-2D72F36C2C9C}
		public string strIsQCItem = null; 
	}
}
