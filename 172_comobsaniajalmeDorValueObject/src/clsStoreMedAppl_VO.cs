/*
 * Holds the header of a medicine request: its id, the requesting store and its name, the request
 * date as a string, a memo, and the creator id and name. It also keeps the medicine storage id and
 * a status int that starts at 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 申请主信息表
	/// </summary>
	[Serializable()]
	public class clsStoreMedAppl_VO:clsJALMEDOR_BaseVO
    {
        public string m_strMEDAPPLID_CHR;
        public string m_strAPPLMEDSTOREID_CHR;
        public string m_strAPPLMEDSTORENAME_CHR;
        public string m_strAPPLDATE_DAT;
        public string m_strMEMO_VCHR;
        public string m_strCREATOR_CHR;
        public string m_strCREATORNAME_CHR;
        public string m_strMEDSTORAGEID_CHR;
        public int m_intPSTATUS_INT;





		public clsStoreMedAppl_VO()
		{
		
		}
	}
}
