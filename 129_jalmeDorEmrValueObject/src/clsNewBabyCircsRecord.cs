/*
 * Holds one newborn condition entry as a serializable object built on clsTrackRecordContent. It
 * carries a signer array, an exam time, and text findings, each with an XML companion field. There
 * is no behaviour here. Every string starts as string.Empty and every DateTime as
 * DateTime.MinValue, so only the signer array can be null by default.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 新生儿情况记录
    /// </summary>
    [Serializable]
    public class clsNewBabyCircsRecord : clsTrackRecordContent
    {
        /// <summary>
        /// Left null until assigned, unlike the string fields, so code that reads it has to check
        /// for null before indexing.
        /// </summary>
        public clsEmrSigns_VO[] objSignerArr; // 签名        
        //内容
        public DateTime m_dtmBIRTHTIME = DateTime.MinValue;//时间
        
        /// <summary>
        /// Day age is kept as free text with no XML twin, and nothing here computes it from
        /// m_dtmBIRTHTIME.
        /// </summary>
        public string m_strBIRTHDAYS = string.Empty;//日龄
        public string m_strBIRTHBURL = string.Empty;//胎产瘤
        public string m_strHAEMATOMA = string.Empty;//血肿
        public string m_strFONTANEL = string.Empty;//囟门
        public string m_strCONJUNCTIVA = string.Empty;//结膜
        public string m_strSECRETION = string.Empty;//分泌物
        public string m_strPHARYNX = string.Empty;//咽
        public string m_strWHITEPOINT = string.Empty;//白点
        public string m_strICTERUS = string.Empty;//黄染
        public string m_strFESTER = string.Empty;//化脓病灶
        public string m_strBLEEDING = string.Empty;//出血点
        public string m_strAGNAIL = string.Empty;//脱皮
        public string m_strREDSTERN = string.Empty;//红臀
        public string m_strSTERNSKIN = string.Empty;//臀部皮肤
        public string m_strHEARTLUNG = string.Empty;//心肺
        public string m_strABDOMEN = string.Empty;//腹部
        public string m_strREMARK = string.Empty;//备注
        /// <summary>
        /// From here to m_strABDOMENXML each field is the XML companion of the plain field with the
        /// same name minus the XML suffix. The class does not keep a pair in step, so whoever sets
        /// one sets the other.
        /// </summary>
        public string m_strREMARKXML = string.Empty;//备注XML
        public string m_strBIRTHBURLXML = string.Empty;//胎产瘤XML        
        public string m_strHAEMATOMAXML = string.Empty;//血肿XML
        public string m_strFONTANELXML = string.Empty;//囟门XML
        public string m_strCONJUNCTIVAXML = string.Empty;//结膜XML
        public string m_strSECRETIONXML = string.Empty;//分泌物XML
        public string m_strPHARYNXXML = string.Empty;//咽XML
        public string m_strWHITEPOINTXML = string.Empty;//白点XML
        public string m_strICTERUSXML = string.Empty;//黄染XML
        public string m_strFESTERXML = string.Empty;//化脓病灶XML
        public string m_strBLEEDINGXML = string.Empty;//出血点XML
        public string m_strAGNAILXML = string.Empty;//脱皮XML        
        public string m_strREDSTERNXML = string.Empty;//红臀XML
        public string m_strSTERNSKINXML = string.Empty;//臀部皮肤XML
        public string m_strHEARTLUNGXML = string.Empty;//心肺XML
        public string m_strABDOMENXML = string.Empty;//腹部XML
        /// <summary>
        /// The signer ID and name are plain strings separate from objSignerArr, and nothing here
        /// links them.
        /// </summary>
        public string m_strSignUserID = string.Empty;//签署人ID
        public string m_strSignUserName = string.Empty;//签署人名字
        /// <summary>
        /// Stays DateTime.MinValue until set, so an unset record date can be recognised by
        /// comparing against that value.
        /// </summary>
        public DateTime m_dtmRecordDate = DateTime.MinValue;//记录时间

    }
}
