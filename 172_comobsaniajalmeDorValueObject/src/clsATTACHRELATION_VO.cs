/*
 * Holds one attachment-relation record and is marked Serializable. Every field is a string, even
 * those whose names end in INT, so callers must parse values such as the urgency mark.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsATTACHRELATION_VO 的摘要说明。
	/// </summary>
	[Serializable]
    public class clsATTACHRELATION_VO : clsJALMEDOR_BaseVO
	{
		#region 构造函数
		public clsATTACHRELATION_VO()
		{
		}
		#endregion

		public string strATTARELAID_CHR  ; //附材关联ID 
		public string strSYSFROM_INT     ; //系统来源ID
		public string strATTACHTYPE_INT  ; //附材类型ID
		public string strSOURCEITEMID_VCHR; //原始关联项目
		public string strATTACHID_VCHR   ; //附材ID，若SYSFROMID为2则是药品ID，为3则为费项ID
		public string strURGENCY_INT     ; //加急标记
	}
}
