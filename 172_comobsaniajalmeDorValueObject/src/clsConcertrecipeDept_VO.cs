using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsConcertrecipeDept_VO:clsJALMEDOR_BaseVO
    {

        //clsConcertrecipeDept: Table( t_bse_concertrec_dept) : Property( m_strRECIPEID_CHR) : Type:varchar(20)
        //clsConcertrecipeDept: Table( t_bse_concertrec_dept) : Property( m_strDEPTID_CHR) : Type:varchar(20)
        public  string m_strRECIPEID_CHR;	
        public  string m_strDEPTID_CHR;	
        /// <summary>
        /// Both nested objects are created with each instance, so their fields can be set without a
        /// null check first.
        /// </summary>
        public clsConcertrectpe_VO m_clsConcertrectpe_VO = new clsConcertrectpe_VO();
        public clsDepart_VO m_clsDepart_VO = new clsDepart_VO();
    }
}
