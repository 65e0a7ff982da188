using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsConcertrecipeDetail_VO:clsJALMEDOR_BaseVO
    {

        //clsConcertrecipeDetail: Table( t_bse_concertrec_detail) : Property( m_strRECIPEID_CHR) : Type:varchar(20)
        //clsConcertrecipeDetail: Table( t_bse_concertrec_detail) : Property( m_strDETAILID_CHR) : Type:varchar(20)
        //clsConcertrecipeDetail: Table( t_bse_concertrec_detail) : Property( m_strITEMID_CHR) : Type:varchar(20)
      
        public  string m_strRECIPEID_CHR;	
        public  string m_strDETAILID_CHR;	
        public  string m_strITEMID_CHR;		
        /// <summary>
        /// Quantity is held as a string, so it must be parsed before any arithmetic.
        /// </summary>
        public  string m_strQTY_DEC;
        public string m_strUsageID;
        public string m_strUsageName;
        public string m_strFrequencyID;
        public string m_strFrequencyName;

	
	
        /// <summary>
        /// Created with the detail so the charge item's fields can be filled in place.
        /// </summary>
        public clsChargeItem_VO m_clsChargeItem_VO = new clsChargeItem_VO();
    }
}
