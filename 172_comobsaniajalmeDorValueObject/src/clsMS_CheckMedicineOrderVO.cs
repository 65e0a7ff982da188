/*
 * Links a medicine to a storage rack and a storage for check ordering; all four strings start as
 * null.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsMS_CheckMedicineOrderVO : clsJALMEDOR_BaseVO
	{
        public string m_strCHECKMEDICINEORDER_CHR;
		public string m_strMEDICINEID_CHR;		    //药品id
        public string m_strSTORAGERACKID_CHR;                  //药架id
        public string m_strSTORAGEID_CHR;      //库房id
	}
}
