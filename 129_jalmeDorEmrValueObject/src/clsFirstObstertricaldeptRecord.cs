/*
 * Holds one form record as a long run of flat public fields on clsTrackRecordContent, plus a
 * transfer wrapper that carries arrays of such records. Nearly every field is a string that
 * defaults to empty, including those whose names suggest dates or integers, so callers parse and
 * format these values themselves. Names group by prefix, with many FL and ZK fields in STATE and
 * OTHER pairs. The code attaches no rule that links a STATE field to its OTHER companion. Both
 * classes are [Serializable], so adding, renaming or removing a field changes what serialized data
 * carries.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsFirstObstertricaldeptRecord: clsTrackRecordContent
    {
        /// <summary>
        /// This field and the next are the only non-string fields the class adds, and both start at
        /// 0.
        /// </summary>
        public int m_intSTATUS;
        public long m_lngSEQUENCE_INT;
        /// <summary>
        /// clsChildInpatienteValuate_VO also declares m_strINHJALRIRIAMETHOD and
        /// m_strINHJALRIRIADIAGNOSE. The two classes share only their base class, so moving values
        /// between them means copying field by field.
        /// </summary>
        public string m_strINHJALRIRIAMETHOD = string.Empty;
        public string m_strINHJALRIRIADIAGNOSE = string.Empty;
        /// <summary>
        /// m_strSENSITISSTATE and the four m_strSENSITIY fields differ by a letter. Use the names
        /// exactly as written, because serialization matches fields by exact name.
        /// </summary>
        public string m_strSENSITISSTATE = string.Empty;
        public string m_strSENSITIYSTATE = string.Empty;
        public string m_strSENSITIYFOODTYPE = string.Empty;
        public string m_strSENSITIYYW = string.Empty;
        public string m_strSENSITIYOTHER = string.Empty;
        public string m_strFEEMETHOD = string.Empty;
        public string m_strFEEOTHER = string.Empty;
        public string m_strFLSENSSTATE = string.Empty;
        public string m_strFLDDSTATE = string.Empty;
        public string m_strFLKQNM = string.Empty;
        public string m_strFLSZHDSTATE = string.Empty;
        public string m_strFLSZHDZA = string.Empty;
        public string m_strFLYSSTATE = string.Empty;
        public string m_strFLYSZLYSSTATE = string.Empty;
        public string m_strFLSMSTATE = string.Empty;
        public string m_strFLSMPZYWNAME = string.Empty;
        public string m_strFLSMSXHSTATE = string.Empty;
        public string m_strFLPNSTATE = string.Empty;
        public string m_strFLPNOTHER = string.Empty;
        public string m_strFLPBSTATE = string.Empty;
        public string m_strFLPBZCCS = string.Empty;
        public string m_strFLPBBMCS = string.Empty;
        public string m_strFLPBOTHER = string.Empty;
        public string m_strFLSHNLSTATE = string.Empty;
        public string m_strFLSHNLXZSTATE = string.Empty;
        public string m_strFLPFNMSTATE = string.Empty;
        public string m_strFLPFNMSZDJSTATE = string.Empty;
        public string m_strFLPFNMSZXZSTATE = string.Empty;
        public string m_strFLPFNMSZXZOTHER = string.Empty;
        public string m_strFLPFNMPSBW = string.Empty;
        public string m_strFLPFNMPSFW = string.Empty;
        public string m_strFLPFNMPSCD = string.Empty;
        public string m_strFLPFNMOTHER = string.Empty;
        public string m_strFLYYZCYYY = string.Empty;
        public string m_strFLYYBDSTATE = string.Empty;
        public string m_strFLSHSTATE = string.Empty;
        public string m_strFLSHXYCS = string.Empty;
        public string m_strFLSHXJL = string.Empty;
        public string m_strFLSHOTHER = string.Empty;
        public string m_strFLYWYLSTATE = string.Empty;
        public string m_strFLYWYLNAME = string.Empty;
        public string m_strZKYCSYCS = string.Empty;
        public string m_strZKYCSCCS = string.Empty;
        public string m_strZKFWFSSTATE = string.Empty;
        public string m_strZKFWOTHER = string.Empty;
        /// <summary>
        /// Date-like fields such as this one, m_strZKYCQDATE, m_strRECODRDATE and m_strCONFIRMDATE
        /// are strings. No date check happens when they are assigned, so the caller must validate
        /// and parse them.
        /// </summary>
        public string m_strZKMCYJDATE = string.Empty;
        public string m_strZKYCQDATESTATE = string.Empty;
        public string m_strZKYCQDATE = string.Empty;
        public string m_strZKSCQTSSTATE = string.Empty;
        public string m_strZKSCQTS = string.Empty;
        public string m_strZKTXL = string.Empty;
        public string m_strZKTFW = string.Empty;
        public string m_strZKGKKZSTATE = string.Empty;
        public string m_strZKGKKZKD = string.Empty;
        public string m_strZKGKKZXL = string.Empty;
        public string m_strZKGSSTATE = string.Empty;
        public string m_strZKGSYSTATE = string.Empty;
        public string m_strZKTMSTATE = string.Empty;
        public string m_strZKTMYPTIME = string.Empty;
        public string m_strZKTMYPXZSTATE = string.Empty;
        public string m_strZKTMYPCDSTATE = string.Empty;
        public string m_strZKYDLXSTATE = string.Empty;
        public string m_strZKYDLXYSTATE = string.Empty;
        public string m_strZKYDYCFMWSTATE = string.Empty;
        public string m_strZKYDYCFMWYSTATE = string.Empty;
        public string m_strZKYDYCFMWYSL = string.Empty;
        public string m_strZKYDYCFMWYOTHER = string.Empty;
        public string m_strZKLFFYSTATE = string.Empty;
        public string m_strZKLFFYOTHER = string.Empty;
        public string m_strZKMLWYZSSTATE = string.Empty;
        public string m_strZKMLWYZSOTHER = string.Empty;
        public string m_strZKOTHER = string.Empty;
        public string m_strZYLYXJSTATE = string.Empty;
        public string m_strZYLYXJOTHER = string.Empty;
        public string m_strZYMLWYXJSTATE = string.Empty;
        public string m_strZYSQXJSTATE = string.Empty;
        public string m_strFLJCFLSTATE = string.Empty;
        public string m_strFLJCFLOTHER = string.Empty;
        public string m_strFLZKFLSTATE = string.Empty;
        public string m_strFLFZAQSTATE = string.Empty;
        public string m_strFLFZAQOTHER = string.Empty;
        public string m_strFLQTFLJJBZDSTATE = string.Empty;
        public string m_strFLQTTXYSYYGZSTATE = string.Empty;
        public string m_strFLTXJSYYGA = string.Empty;
        public string m_strRECODRDATE = string.Empty;
        public string m_strNURSESIGNNAME = string.Empty;

        public string m_strCONFIRMDATE = string.Empty;

        public string m_strHSRSIGNNAME = string.Empty;
        /// <summary>
        /// m_strZKFTSTATE, m_strZKFTOTHER and the fields after them sit apart from their prefix
        /// groups above. Search for a companion field by name rather than by its place in the list.
        /// </summary>
        public string m_strZKFTSTATE = string.Empty;
        public string m_strZKFTOTHER = string.Empty;
        public string m_strINFOSOURCE = string.Empty;
        public string m_strEDUCATIONDEGREE = string.Empty;
        public string m_strZHAOGUREN = string.Empty;
        public string m_strZHAOGURENELSE = string.Empty;
        public string m_strZKYCQSTATE = string.Empty;
        public string m_strZKSCQSTATE = string.Empty;
        public string m_strZKSCQSTATEELSE = string.Empty;
        public string m_strINHJALRIRIATYPE = string.Empty;
        public string m_strINHJALRIRIAMETHODELSE = string.Empty;
        public string m_strHISTORY = string.Empty;
        /// <summary>
        /// Despite the _INT suffix, this field and m_strMEDIC_INT are strings. Each sits beside a
        /// same-stem string without the suffix.
        /// </summary>
        public string m_strHISTORY_INT = string.Empty;
        public string m_strMEDIC = string.Empty;
        public string m_strMEDIC_INT = string.Empty;
        public string m_strHESTH = string.Empty;
        public string m_strIMPORTANT = string.Empty;
        public string m_strIMPORTANTELSE = string.Empty;
        public string m_strIMPORTANTTURN = string.Empty;//妊娠情况，重要事情记录

        public string m_strRELIGION = string.Empty;


    }

    /// <summary>
    /// Transfer wrapper on clsTransDataInfo that carries two arrays of the record type. Both start
    /// null, so readers must check for null before iterating.
    /// </summary>
    [Serializable]
    public class clsFirstObstertricaldeptRecord_DataInfo: clsTransDataInfo
    {
        public clsFirstObstertricaldeptRecord[] m_objRecordArr;
        /// <summary>
        /// Has the same element type as m_objRecordArr. The code sets no size or order relation
        /// between the two arrays.
        /// </summary>
        public clsFirstObstertricaldeptRecord[] m_objDetailArr;
    }

}
