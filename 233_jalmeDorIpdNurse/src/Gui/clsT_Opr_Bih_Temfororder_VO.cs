/*
 * Carries one record as public string fields plus one float, with no logic beyond what the base
 * class supplies.
 */
namespace jalmeDor.Ipd.Nurse.Gui
{
    public class clsT_Opr_Bih_Temfororder_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strID_CHR;
        public string m_strPATIENTID_CHR;
        public string m_strPATIENTNAME_CHR;
        public string m_strREGISTERID_CHR;
        public string m_strMAZUI_CHR;
        /// <summary>
        /// Typed as a float, unlike the string fields it sits among.
        /// </summary>
        public float m_fltPSTATUS_CHR;
        public string m_strDESC_VCHR;

        public clsT_Opr_Bih_Temfororder_VO()
        {
        }
    }
}
