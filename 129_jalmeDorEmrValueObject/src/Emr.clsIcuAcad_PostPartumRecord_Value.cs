/*
 * Describes one postpartum check row with thirteen observed items, from the postpartum count to
 * the annotations. Each item is stored three ways: as an XML string, a plain string and a RIGHT
 * string. Rows of this type are gathered in clsPostPartumArr.m_objRecordArr, which sits beside a
 * clsPostPartumManno_Value inside clsIcuAcad_PostPartumContentValueContentDataInfo. The empty
 * constructor adds nothing, because every field already starts as an empty string.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Summary description for clsIcuAcad_PostPartumRecord_Value.
    /// </summary>
    [Serializable]
    public class clsIcuAcad_PostPartumRecord_Value : clsTrackRecordContent
    {
        /// <summary>
        /// In this class the XML field comes first in each triple, unlike in
        /// clsPostPartumManno_Value. Binary serialization matches fields by name, not by position,
        /// so the order does not matter to it.
        /// </summary>
        public string m_strPOSTPORTUM_NUM_CHRXML = string.Empty;
        public string m_strPOSTPORTUM_NUM_CHR = string.Empty;
        public string m_strPOSTPORTUM_NUM_CHR_RIGHT = string.Empty;

        public string m_strUTERUSBOTTOM_CHRXML = string.Empty;
        public string m_strUTERUSBOTTOM_CHR = string.Empty;
        public string m_strUTERUSBOTTOM_CHR_RIGHT = string.Empty;

        public string m_strUTERUSPINCH_CHRXML = string.Empty;
        public string m_strUTERUSPINCH_CHR = string.Empty;
        public string m_strUTERUSPINCH_CHR_RIGHT = string.Empty;

        public string m_strMILKNUM_CHRXML = string.Empty;
        public string m_strMILKNUM_CHR = string.Empty;
        public string m_strMILKNUM_CHR_RIGHT = string.Empty;

        public string m_strBREASTBULGE_CHRXML = string.Empty;
        public string m_strBREASTBULGE_CHR = string.Empty;
        public string m_strBREASTBULGE_CHR_RIGHT = string.Empty;

        public string m_strNIPPLE_CHRXML = string.Empty;
        public string m_strNIPPLE_CHR = string.Empty;
        public string m_strNIPPLE_CHR_RIGHT = string.Empty;

        public string m_strDEWNUM_CHRXML = string.Empty;
        public string m_strDEWNUM_CHR = string.Empty;
        public string m_strDEWNUM_CHR_RIGHT = string.Empty;

        public string m_strDEWCOLOR_CHRXML = string.Empty;
        public string m_strDEWCOLOR_CHR = string.Empty;
        public string m_strDEWCOLOR_CHR_RIGHT = string.Empty;

        public string m_strDEWFUCK_CHRXML = string.Empty;
        public string m_strDEWFUCK_CHR = string.Empty;
        public string m_strDEWFUCK_CHR_RIGHT = string.Empty;

        public string m_strPERINEUM_CHRXML = string.Empty;
        public string m_strPERINEUM_CHR = string.Empty;
        public string m_strPERINEUM_CHR_RIGHT = string.Empty;

        /// <summary>
        /// Blood pressure is one string, so a reading such as "120/80" is kept whole.
        /// </summary>
        public string m_strBP_CHRXML = string.Empty;
        public string m_strBP_CHR = string.Empty;
        public string m_strBP_CHR_RIGHT = string.Empty;

        public string m_strURINE_CHRXML = string.Empty;
        public string m_strURINE_CHR = string.Empty;
        public string m_strURINE_CHR_RIGHT = string.Empty;

        public string m_strANNOTATIONS_CHRXML = string.Empty;
        public string m_strANNOTATIONS_CHR = string.Empty;
        public string m_strANNOTATIONS_CHR_RIGHT = string.Empty;
        /// <summary>
        /// This constructor is explicit and empty; without it the compiler supplies the same
        /// parameterless constructor.
        /// </summary>
        public clsIcuAcad_PostPartumRecord_Value()
        {			
		}
    }
}
