using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Neonatal childbirth addition value not added annotation to explain what data
    /// 新生儿分娩增加值暂未添加注释说明什么数据用
    /// </summary>
    [Serializable()]
    public class clsNeonatalstate_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        //Resident Code
        public string m_strINHABITANTCODE_CHR;
        //Number of screenings
        public int m_intSEQID_INT;
        //Number of pregnancy
        public int m_intPREGNANCYNO_INT;
        //Weight for Age score BodyMatch
        public float m_fltBODYWEIGHT_INT;
       //Standardization Length for Age infantOmetry
        public float m_fltINFANTOMETER_INT;
        //Sex of the baby
        public int m_intNEONATALSEX_INT;
        //survival status
        public string m_strSURVIVALSTATE_VCHR;
        //state
        public int m_intSTATUS_INT;

        /// <summary>
        /// This is a whole-number counter. Like every int field here it defaults to 0, so 0 cannot
        /// be told apart from a value that was never set.
        /// </summary>
        public int m_intNEONATALNUMB_INT;
        #endregion


    }
}
