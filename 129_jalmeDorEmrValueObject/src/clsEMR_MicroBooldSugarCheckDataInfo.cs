/*
 * Serializable value objects for a blood-sugar check: a row built on clsTrackRecordContent whose
 * check time, result and remark each come as a text, XML and RIGHT string, and a transfer object
 * holding an array of those rows.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEMR_MicroBooldSugarCheckValue : clsTrackRecordContent
    {

        public string m_strCHECKTIME_VCHR = string.Empty;//采血时间
        public string m_strCHECKTIME_XML = string.Empty;
        public string m_strCHECKTIME_RIGHT = string.Empty;
        public string m_strCHECKRESULT_VCHR = string.Empty;//检查结果
        public string m_strCHECKRESULT_XML = string.Empty;
        public string m_strCHECKRESULT_RIGHT = string.Empty;
        public string m_strREMARK_VCHR = string.Empty;//备注
        public string m_strREMARK_XML = string.Empty;
        public string m_strREMARK_RIGHT = string.Empty;
        public string m_strINDEX_RIGHT = string.Empty;//行数
     
    }

    [Serializable]
    public class clsEMR_MicroBooldSugarCheckDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Has no initializer, so it is null until filled.
        /// </summary>
        public clsEMR_MicroBooldSugarCheckValue[] m_objRecordArr;//血糖检查数组
    
    }

}
