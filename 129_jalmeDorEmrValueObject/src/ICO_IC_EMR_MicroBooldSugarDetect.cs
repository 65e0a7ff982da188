/*
 * Serializable micro blood sugar record holding a check time and a check result. Each is stored as
 * _VCHR, _XML and _RIGHT strings, all empty by default. A clsTransDataInfo subclass wraps an array
 * of these records.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsEMR_MicroBooldSugarDetectValue : clsTrackRecordContent
    {

        public string m_strCHECKTIME_VCHR=string.Empty;
        public string m_strCHECKTIME_XML=string.Empty;
        public string m_strCHECKRESULT_VCHR=string.Empty;
        public string m_strCHECKRESULT_XML=string.Empty;
        public string m_strCHECKTIME_RIGHT=string.Empty;
        public string m_strCHECKRESULT_RIGHT=string.Empty;
        
    }
    [Serializable]
    public class clsEMR_MicroBooldSugarDetectDataInfo : clsTransDataInfo
    {
        public clsEMR_MicroBooldSugarDetectValue[] m_objRecordArr;
    }
}
