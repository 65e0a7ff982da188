/*
 * Holds one kind of vital-sign record and a transfer wrapper for it as serializable objects with
 * public fields and no methods. Each item is kept as a _VCHR, _XML and _RIGHT string, and the five
 * custom items add a _NAME string. No field has an initializer, so every string and both arrays
 * read null until set, and readers must handle null rather than empty.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病历—一般护理记录-体温单值对象
    /// </summary>
    [System.Serializable]
    public class clsPhysicalSignToursheet_VO : clsTrackRecordContent
    {
        public string m_strTEMPERATURE_VCHR;
        public string m_strTEMPERATURE_XML;
        public string m_strTEMPERATURE_RIGHT;

        public string m_strPULSE_VCHR;
        public string m_strPULSE_XML;
        public string m_strPULSE_RIGHT;

        public string m_strHeartRate_VCHR;
        public string m_strHeartRate_XML;
        public string m_strHeartRate_RIGHT;
        
        public string m_strBREATHING_VCHR;
        public string m_strBREATHING_XML;
        public string m_strBREATHING_RIGHT;

        public string m_strBLOODPRESS_VCHR;
        public string m_strBLOODPRESS_XML;
        public string m_strBLOODPRESS_RIGHT;

        public string m_strCUSTOM1_VCHR;
        public string m_strCUSTOM1_XML;
        public string m_strCUSTOM1_RIGHT;
        public string m_strCUSTOM1_NAME;

        public string m_strCUSTOM2_VCHR;
        public string m_strCUSTOM2_XML;
        public string m_strCUSTOM2_RIGHT;
        public string m_strCUSTOM2_NAME;

        public string m_strCUSTOM3_VCHR;
        public string m_strCUSTOM3_XML;
        public string m_strCUSTOM3_RIGHT;
        public string m_strCUSTOM3_NAME;

        public string m_strCUSTOM4_VCHR;
        public string m_strCUSTOM4_XML;
        public string m_strCUSTOM4_RIGHT;
        public string m_strCUSTOM4_NAME;

        public string m_strCUSTOM5_VCHR;
        public string m_strCUSTOM5_XML;
        public string m_strCUSTOM5_RIGHT;
        public string m_strCUSTOM5_NAME;
    }

    /// <summary>
    /// 病历—一般护理记录-体温单对象
    /// </summary>
    [System.Serializable]
    public class clsPhysicalSignToursheet_DataInfo : clsTransDataInfo
    {
        /// <summary>
        /// 跟踪记录值对象数组
        /// </summary>
        public clsPhysicalSignToursheet_VO[] m_objRecordArr;
        /// <summary>
        /// The detail array uses the same element type as the record array, so record and detail
        /// rows share one shape and are told apart only by which array holds them.
        /// </summary>
        public clsPhysicalSignToursheet_VO[] m_objDetailArr;
    }
}
