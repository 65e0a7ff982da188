/*
 * Holds the data of one kind of care record as serializable objects with public fields and no
 * methods. clsIntensiveTendRecord_GX holds one main record row, clsIntensiveTendRecordDetail_GX
 * holds one detail row, and clsIntensiveTendRecord_GXDataInfo bundles arrays of both so they
 * travel together. Most items are kept as a plain text value, an XML value and a _RIGHT value in
 * separate fields, so changing one of them leaves the others as they were. Strings start as
 * string.Empty and dates as DateTime.MinValue, so an unset string reads as empty rather than null.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病历—特一级护理记录-特级护理记录单值对象
    /// </summary>
    [System.Serializable]
    public class clsIntensiveTendRecord_GX : clsTrackRecordContent
    {
        /// <summary>
        /// The integer fields here have no initializer, so they read 0 until assigned; a stored 0
        /// and a field never set look the same.
        /// </summary>
        public int m_intSTAT_STATUS;
        /// <summary>
        /// DateTime cannot be null, so DateTime.MinValue is what an unset record date holds; code
        /// reading it has to compare against MinValue instead of null.
        /// </summary>
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public int m_intISSTAT;
        public int m_intSUMINTIME;
        public int m_intSUMOUTTIME;
       
        public string m_strINITEM = string.Empty;

        public string m_strINITEMXML = string.Empty;
      
        public string m_strINFACT = string.Empty;

        public string m_strINFACTXML = string.Empty;
        
        public string m_strOUTPISS = string.Empty;

        public string m_strOUTPISSXML = string.Empty;
       
        public string m_strOUTSTOOL = string.Empty;

        public string m_strOUTSTOOLXML = string.Empty;
        
        public string m_strCHECKT = string.Empty;

        public string m_strCHECKTXML = string.Empty;
       
        public string m_strCHECKP = string.Empty;

        public string m_strCHECKPXML = string.Empty;
       
        public string m_strCHECKR = string.Empty;

        public string m_strCHECKRXML = string.Empty;
      
        public string m_strCHECKBPA = string.Empty;

        public string m_strCHECKBPAXML = string.Empty;
       
        public string m_strCHECKBPS = string.Empty;

        public string m_strCHECKBPSXML = string.Empty;
       
        /// <summary>
        /// Signer ID and signer name are two independent strings; nothing in this class keeps them
        /// consistent, so whoever sets one should set the other.
        /// </summary>
        public string m_strNURSESIGNID = string.Empty;
        public string m_strNURSESIGNNAME = string.Empty;
        
        public string m_strDIAGNOSE = string.Empty;
      
        public string m_strCUSTOM1 = string.Empty;

        public string m_strCUSTOM1XML = string.Empty;
       
        public string m_strCUSTOM2 = string.Empty;

        public string m_strCUSTOM2XML = string.Empty;
       
        public string m_strCUSTOM3 = string.Empty;

        public string m_strCUSTOM3XML = string.Empty;
        
        public string m_strCUSTOM4 = string.Empty;

        public string m_strCUSTOM4XML = string.Empty;
      
        /// <summary>
        /// The four name fields sit apart from their values; CUSTOM1NAME lines up with CUSTOM1,
        /// CUSTOM1XML and CUSTOM1_RIGHT by its number, and likewise for 2 to 4.
        /// </summary>
        public string m_strCUSTOM1NAME = string.Empty;
       
        public string m_strCUSTOM2NAME = string.Empty;
        public string m_strCUSTOM3NAME = string.Empty;
        public string m_strCUSTOM4NAME = string.Empty;
       
        /// <summary>
        /// The thirteen _RIGHT fields follow the same order as the items above, from INITEM through
        /// CUSTOM4, giving each item its third stored form.
        /// </summary>
        public string m_strINITEM_RIGHT = string.Empty;
        public string m_strINFACT_RIGHT = string.Empty;
        public string m_strOUTPISS_RIGHT = string.Empty;
        public string m_strOUTSTOOL_RIGHT = string.Empty;
        public string m_strCHECKT_RIGHT = string.Empty;
        public string m_strCHECKP_RIGHT = string.Empty;
        public string m_strCHECKR_RIGHT = string.Empty;
        public string m_strCHECKBPA_RIGHT = string.Empty;
        public string m_strCHECKBPS_RIGHT = string.Empty;
        public string m_strCUSTOM1_RIGHT = string.Empty;
        public string m_strCUSTOM2_RIGHT = string.Empty;
        public string m_strCUSTOM3_RIGHT = string.Empty;
        public string m_strCUSTOM4_RIGHT = string.Empty;
        
        /// <summary>
        /// SUMIN, SUMOUT, AUTOSUMIN and AUTOSUMOUT are plain strings; this class computes none of
        /// them from another.
        /// </summary>
        public string m_strSUMIN = string.Empty;
        public string m_strSUMOUT = string.Empty;
        public string m_strAUTOSUMIN = string.Empty;
        public string m_strAUTOSUMOUT = string.Empty;
        /// <summary>
        /// Like the record date, the start time defaults to DateTime.MinValue when unset.
        /// </summary>
        public DateTime m_dtmSTARTSTATTIME = DateTime.MinValue;
    }

    /// <summary>
    /// 病历—特一级护理记录-特级护理记录单/// </summary>
    [System.Serializable]
    public class clsIntensiveTendRecordDetail_GX : clsTrackRecordContent 
    {
        /// <summary>
        /// A detail row has its own date, text, XML text and signer fields, independent of the main
        /// record's values.
        /// </summary>
        public DateTime m_dtmDETAILRECORDDATE = DateTime.MinValue;
        public int m_intSTAT_STATUS;
        public string m_strDETAILCONTENT = string.Empty;
        public string m_strDETAILCONTENTXML = string.Empty;
        public string m_strDETAILSIGNID = string.Empty;
        public string m_strDETAILSIGNNAME = string.Empty;
    }

    /// <summary>
    /// 病历—特一级护理记录-特级护理记录单/// </summary>
    [System.Serializable]
    public class clsIntensiveTendRecord_GXDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Both arrays start null, not empty, so a receiver has to check for null before reading
        /// Length or looping over them.
        /// </summary>
        public clsIntensiveTendRecord_GX[] m_objRecordArr;
        public clsIntensiveTendRecordDetail_GX[] m_objDetailArr;
    }
}
