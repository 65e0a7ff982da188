/*
 * Holds per-item settings of a QC batch for one device check item: mean, SD and CV as decimals,
 * unit, method, wavelength, rules, sort order and status.
 */
using System;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsQC_BatchDetial : clsJALMEDOR_BaseVO
    {
        public long m_lngQCBATCH_SEQ_INT;
        /// <summary>
        /// Strings start empty, except m_strConcentration, which starts null.
        /// </summary>
        public string m_strDEVICEID_CHR = string.Empty;
        public string m_strDEVICE_CHECK_ITEM_ID_CHR = string.Empty;
     
        public string m_strQCDeviceItemName = string.Empty;

        /// <summary>
        /// Stored as decimal here, while clsLisQCConcentrationVO keeps its mean, SD and CV as
        /// double.
        /// </summary>
        public decimal m_decAVG_NUM;
        public decimal m_decSD_NUM;
        public decimal m_decCV_NUM;
        public string m_strRESULTUNIT_VCHR = string.Empty;
        public string m_strCHECKMETHOD_NAME_VCHR = string.Empty;
        public string m_strWAVELENGTH_VCHR = string.Empty;
        public string m_strQCRULES_VCHR = string.Empty;
        public int m_intSORT_NUM_INT;
        public string m_strMODIFY_DAT = string.Empty;
        public int m_intSTATUS_INT;

        public int m_intCONCENTRATION_SEQ_INT;
        public string m_strConcentration;

        public string m_strQCRULES_SHOW_VCHR = string.Empty;

        /// <summary>
        /// Builds the key "batch|device|item"; for example, 7, "A" and "B" give "7|A|B". This is
        /// the same layout as the item keys of clsQC_Data and clsQCDataByDay, so settings can be
        /// matched to data.
        /// </summary>
        public string m_strGetItemKey()
        {
            return this.m_lngQCBATCH_SEQ_INT.ToString() + "|"
                + this.m_strDEVICEID_CHR + "|"
                + this.m_strDEVICE_CHECK_ITEM_ID_CHR;
        }
    }
}
