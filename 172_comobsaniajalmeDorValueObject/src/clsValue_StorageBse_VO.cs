using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	///  库存DetailVo
	/// </summary>
	[Serializable]
	public class clsValue_StorageBse_VO:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// The patterns named in these comments are not checked by this type.
		/// </summary>
		public string MEDICINEROOMID;		//房间ID,药品库库房ID满住正则式 [MRx]*
		public string MEDICINEROOMNAME;		//房间名
		public string MEDICINETYPEID_CHR;	//药品类型ID,满足正则式 [Rx]*
	}
}
