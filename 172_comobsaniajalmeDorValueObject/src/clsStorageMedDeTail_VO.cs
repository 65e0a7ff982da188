/*
 * Serializable per-lot stock line for a medicine in a storage. It holds IDs, lot and producer
 * details, the current quantity, a status, an expiry date and three unit prices.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsStorageMedDeTail_VO : clsJALMEDOR_BaseVO
    {
        #region Variables And Properties
        public string m_strSTORAGEID_CHR;
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_CHR;
        /// <summary>
        /// The system lot number and the lot number are kept as separate fields.
        /// </summary>
        public string m_strSYSLOTNO_CHR;
        public string m_strLOTNO_VCHR;
        public string m_strPRODUCTORID_CHR;
        public string m_strPRODUCTORNAME_CHR;
        /// <summary>
        /// The quantity and the prices are doubles, while the expiry date is a string.
        /// </summary>
        public double m_dblCURQTY_DEC;
        public string m_strUNITID_CHR;
        public int m_intUSEFULSTATUS_INT;
        public string m_strUSEFULLIFE_DAT;
        public double m_dblBUYUNITPRICE_MNY;
        public double m_dblSALEUNITPRICE_MNY;
        public double m_dblWHOLESALEUNITPRICE_MNY;
        #endregion
    }
}
