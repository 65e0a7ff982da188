/*
 * Holds one postpartum visit record on top of clsTrackRecordContent as eight items, each stored as
 * a triple of strings. The class has no behaviour and only holds values for the code that fills or
 * reads it. Every field starts empty rather than null.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    ///重症联动产后访视记录单表VO
    /// </summary>
    [System.Serializable]
    public class clsIcuACAD_PostPartumseeRecord_VO : clsTrackRecordContent
    {
        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBLOODPRESSURE_CHR = string.Empty;
        /// <summary>
        /// Each item is a triple: the plain value, the same name plus XML, and the same name plus
        /// _RIGHT. The XML suffix has no underscore, while _RIGHT does.
        /// </summary>
        public string m_strBLOODPRESSURE_CHRXML = string.Empty;
        public string m_strBLOODPRESSURE_CHR_RIGHT = string.Empty;

        /// <summary>
        /// 体温
        /// </summary>
        public string m_strBODYTEMPARTURE_CHR = string.Empty;
        public string m_strBODYTEMPARTURE_CHRXML = string.Empty;
        public string m_strBODYTEMPARTURE_CHR_RIGHT = string.Empty;


        /// <summary>
        /// 脉搏
        /// </summary>
        public string m_strPULSE_CHR = string.Empty;
        public string m_strPULSE_CHRXML = string.Empty;
        public string m_strPULSE_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 子宫
        /// </summary>
        public string m_strUTERUS_CHR = string.Empty;
         public string m_strUTERUS_CHRXML = string.Empty;
        public string m_strUTERUS_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 阴道出血
        /// </summary>
        public string m_strBLOODED_CHR = string.Empty;
        public string m_strBLOODED_CHRXML = string.Empty;
        public string m_strBLOODED_CHR_RIGHT = string.Empty;

        /// <summary>
        /// 包块
        /// </summary>
        public string m_strBREAKWATER_CHR = string.Empty;
        public string m_strBREAKWATER_CHRXML = string.Empty;
        public string m_strBREAKWATER_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 恶露
        /// </summary>
        public string m_strEMBRYO_CHR = string.Empty;
        public string m_strEMBRYO_CHRXML = string.Empty;
        public string m_strEMBRYO_CHR_RIGHT = string.Empty;
        /// <summary>
        /// 宫底高度
        /// </summary>
        public string m_strUTERUSSIZE_CHR = string.Empty;
        /// <summary>
        /// This is the last of the eight items. An unfilled item reads as three empty strings, not
        /// null, so emptiness checks must test the string contents.
        /// </summary>
        public string m_strUTERUSSIZE_CHRXML = string.Empty;
        public string m_strUTERUSSIZE_CHR_RIGHT = string.Empty;



    }
}
