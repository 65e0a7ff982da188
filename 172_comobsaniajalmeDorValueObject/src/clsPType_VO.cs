/*
 * Describes a pay type by ID and name; its internal flag is a string that starts empty.
 */
using System ;



namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPType_VO 的摘要说明。
	/// </summary>
	[Serializable()]
	public class clsPType_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPAYTYPEID_CHR;
		public string m_strPAYTYPENAME_VCHR;
		public string m_strINTERNALFLAG_INT = "";
		public clsPType_VO()
		{}
	}
}
