/*
 * Holds one chemotherapy progress-note record as serializable fields on top of
 * clsTrackRecordContent, and wraps an array of such records in a clsTransDataInfo subclass for
 * transfer. Six items (injection count, cumulative count, white cells, platelets, haemoglobin,
 * other tests) each come as a plain, _XML and _RIGHT string triple, all starting as string.Empty,
 * so reading them gives no null unless a caller assigns one.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 化疗病程要素
    /// </summary>
    [Serializable]
    public class clsEMR_ChemotherapyRecordValue : clsTrackRecordContent
    {
        public string m_strSHOTNUM = string.Empty; //注射次数
        public string m_strSHOTNUM_XML = string.Empty; //注射次数XML内容
        public string m_strADDUPNUM = string.Empty; //累计次数
        public string m_strADDUPNUM_XML = string.Empty; //累计次数XML内容
        public string m_strLEUKOCYTE = string.Empty; //白细胞检测内容
        public string m_strLEUKOCYTE_XML = string.Empty; //白细胞检测XML内容
        public string m_strPLAQUE = string.Empty; //血小板检测内容
        public string m_strPLAQUE_XML = string.Empty; //血小板检测XML内容
        public string m_strSTALE = string.Empty; //血红蛋白检测内容
        public string m_strSTALE_XML = string.Empty; //血红蛋白检测XML内容
        public string m_strTESTOTHER = string.Empty; //其他检测内容
        public string m_strTESTOTHER_XML = string.Empty; //其他检测XML内容
        /// <summary>
        /// Drug name, drug method and the symptom fields below have no _XML or _RIGHT counterpart,
        /// so each holds only one text value.
        /// </summary>
        public string m_strDRUGNAME = string.Empty; //化疗药物
        public string m_strDRUGMATHED = string.Empty; //化疗方式
        public string m_strSHOTNUM_RIGHT = string.Empty; //注射次数Right
        public string m_strADDUPNUM_RIGHT = string.Empty; //累计次数Right
        public string m_strSURFEIT = string.Empty; //过敏
        public string m_strSPEW = string.Empty; //恶心呕吐
        public string m_strPOORAPPE = string.Empty; //睡眠情况
        public string m_strSTOOL = string.Empty; //大小便情况
        public string m_strSKINCHANGE = string.Empty; //皮肤改变
        public string m_strCLINICOTHER = string.Empty; //其他症状
        public string m_strLEUKOCYTE_RIGHT = string.Empty; //白细胞Right
        public string m_strPLAQUE_RIGHT = string.Empty; //血小板Right
        public string m_strSTALE_RIGHT =  string.Empty; //血红蛋白Right
        public string m_strTESTOTHER_RIGHT = string.Empty; //其他检测Right
    }

    /// <summary>
    /// 化疗病程传输
    /// </summary>
    [Serializable]
    public class clsEMR_ChemotherapyRecordDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Left null by default, unlike the string fields, so code reading it must check for null
        /// before iterating.
        /// </summary>
        public clsEMR_ChemotherapyRecordValue[] m_objRecordArr;
    }
}
