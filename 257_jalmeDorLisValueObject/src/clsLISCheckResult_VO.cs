/*
 * Serializable row of one check item's result within an application and apply unit. It carries
 * value, unit, reference range, limits, abnormal flag, result type, graph format, second result,
 * method and device result.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISCheckResult_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Status and graph index start at 0 and the few-result text starts null; all other fields
        /// start empty.
        /// </summary>
        public int m_intSTATUS_INT;
        public long m_lngIDXGRAPH_INT;
        public string m_strResultFew;
        public string m_strAPPLICATION_ID_CHR = string.Empty;
        public string m_strAPPLY_UNIT_ID_CHR = string.Empty;
        public string m_strCHECK_ITEM_ID_CHR = string.Empty;
        public string m_strMODIFY_DAT = string.Empty;
        public string m_strCHECK_ITEM_NAME_VCHR = string.Empty;
        public string m_strCHECK_ITEM_ENGLISH_NAME_VCHR = string.Empty;
        public string m_strRESULT_VCHR = string.Empty;
        public string m_strUNIT_VCHR = string.Empty;
        public string m_strREFRANGE_VCHR = string.Empty;
        /// <summary>
        /// Minimum and maximum are held as strings, so any numeric comparison needs parsing first.
        /// </summary>
        public string m_strMIN_VAL_DEC = string.Empty;
        public string m_strMAX_VAL_DEC = string.Empty;
        public string m_strABNORMAL_FLAG_CHR = string.Empty;
        public string m_strRESULT_TYPE = string.Empty;
        public string m_strGRAPH_FORMAT_NAME_VCHR = string.Empty;
        public string m_strRESULT2_VCHR = string.Empty;
        public string m_strCHECKMETHOD_NAME_VCHR = string.Empty;
        public string m_strDevice_check_item_id_chr = string.Empty;
        public string m_strDevice_Result_Vchr = string.Empty;
    }
}
