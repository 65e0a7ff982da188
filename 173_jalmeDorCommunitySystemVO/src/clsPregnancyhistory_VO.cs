/*
 * Serializable pregnancy history entry for a resident, with coded integer outcomes, free-text
 * details and creator and last-modifier audit fields.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    #region "孕产史记录"
    /// <summary>
    /// 孕产史记录 
    /// </summary>
    [Serializable]
    public class clsPregnancyhistory_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public DateTime m_dtmPREGNANCYDATE_DAT;
        public int m_intPREGNANCYNO_INT;
        public int m_intLC_INT;
        public int m_intSTATUS_INT;
        public int m_intTEQK_INT;
        public int m_intFMQK_INT;
        public string m_strSSFS_VCHR;
        public string m_strXB_VCHR;
        public string m_strCSTZ_VCHR;
        public int m_intCHQK_INT;
        /// <summary>
        /// A DateTime with no initializer, so when unused it reads DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime m_dtmSWSJ_DAT;
        public string m_strSWYY_VCHR;
        public string m_strMYBFZ_VCHR;
        /// <summary>
        /// Both ID and display name are stored for creator and modifier, and nothing here keeps a
        /// name matched to its ID.
        /// </summary>
        public string m_strCREATEDOCTORID_CHR;
        public string m_strCREATEDOCTORNAME_VCHR;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strLASTMODIFYDOCTORID_CHR;
        public string m_strLASTMODIFYDOCTORNAME_VCHR;
        public DateTime m_dtmLASTMODIFYDATE_DAT;
        
    }
    #endregion
}
