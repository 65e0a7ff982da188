/*
 * Carries one QC report row for a batch, device and check item, with integer statuses, the
 * unmatched rule, reason, process and reporter data.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsQCReport : clsJALMEDOR_BaseVO
    {
        public long m_lngQCREPORT_SEQ_INT;
        public long m_lngQCBATCH_SEQ_INT;
        /// <summary>
        /// Most string fields start empty rather than null; the report date, reporter name, modify
        /// date and item name start as null.
        /// </summary>
        public string m_strDEVICEID_CHR = string.Empty;
        public string m_strDEVICE_CHECK_ITEM_ID_CHR = string.Empty;
        public int m_intQCSTATUS_INT;
        public string m_strUNMATCHEDRULE_VCHR = string.Empty;
        public string m_strREASON_VCHR = string.Empty;
        public string m_strPROCESS_VCHR = string.Empty;
        public string m_strSUMMARY_VCHR = string.Empty;
        public string m_strREPORT_DAT;
        public string m_strREPORTOR_ID_CHR = string.Empty;
        public string m_strReportorName;
        public int m_intSTATUS_INT;
        public string m_strMODIFY_DAT;
        public int m_intREPORT_STATS_INT;

        /// <summary>
        /// Item name and result value sit beside the item ID above; both start unset.
        /// </summary>
        public string m_strDeviceCheckItemName;
        public double m_decQC_Result_Num;
    }
}
