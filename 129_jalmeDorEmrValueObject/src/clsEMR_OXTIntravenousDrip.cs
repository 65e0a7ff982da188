/*
 * Declares serializable value objects for two record kinds: a delivery record,
 * clsEMR_PullDeliverRecordvalue, and an OXT drip record that is split into one header object and a
 * list of entry rows. clsEMR_OXTIntravenousDripDataInfo carries that header and those rows
 * together as a single transfer unit. None of the types has methods, so callers read and write the
 * public fields directly. Most text items come as three fields that share a stem: the bare value,
 * an ...XML companion and a ..._RIGHT companion. These are independent fields, so nothing keeps
 * them in step and code that sets one must set the others itself.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// EMR_PullDeliverRecord
    /// </summary>
    [Serializable]
    public class clsEMR_PullDeliverRecordvalue : clsTrackRecordContent
    {
        /// <summary>
        /// Starts at 0 until it is assigned, so a fresh object and a record stored with sequence 0
        /// carry the same value.
        /// </summary>
        public long m_lngEMR_SEQ = 0;
        /// <summary>
        /// These two int fields have no initializer and so also default to 0. Unlike the strings,
        /// they have no empty value, so 0 stands both for a real zero and for an item that was
        /// never filled in.
        /// </summary>
        public int m_intPREGNANTTIMES;
        public int m_intLAYTIMES;
        /// <summary>
        /// DateTime.MinValue is the unset marker for this field and for m_dtmRECORDDATE. It is a
        /// valid DateTime, so code that stores or prints it gets the earliest representable date
        /// unless it tests for MinValue first.
        /// </summary>
        public DateTime m_dtmOPDATE = DateTime.MinValue;
        /// <summary>
        /// Every string starts as string.Empty rather than null, so readers can call string members
        /// on it without a null check unless some caller assigns null explicitly.
        /// </summary>
        public string m_strDIAGNOSISBEFOREOP = string.Empty;
        public string m_strDIAGNOSISBEFOREOPXML = string.Empty;
        public string m_strOPINDICATION = string.Empty;
        public string m_strOPINDICATIONXML = string.Empty;
        public string m_strUTERUSHEIGHT = string.Empty;
        public string m_strUTERUSHEIGHTXML = string.Empty;
        public string m_strABDOMENROUND = string.Empty;
        public string m_strABDOMENROUNDXML = string.Empty;
        public string m_strPRESENTATION = string.Empty;
        public string m_strPRESENTATIONXML = string.Empty;
        /// <summary>
        /// m_strLINKUP has no XML or _RIGHT companion, and neither do m_strISCHIALSPINE,
        /// m_strCOCCYXRADIAN, m_strISCHIUMNOTCH, m_strAMNIOCENTESIS or m_strSKULL. Any mapping that
        /// assumes every stem has all three fields must handle these six on their own.
        /// </summary>
        public string m_strLINKUP = string.Empty;
        public string m_strFETUSWEIGHT = string.Empty;
        public string m_strFETUSWEIGHTXML = string.Empty;
        public string m_strISCHIALSPINE = string.Empty;
        public string m_strCOCCYXRADIAN = string.Empty;
        public string m_strISCHIUMNOTCH = string.Empty;
        public string m_strDC = string.Empty;
        public string m_strDCXML = string.Empty;
        public string m_strUTERUSORA = string.Empty;
        public string m_strUTERUSORAXML = string.Empty;
        public string m_strAMNIOCENTESIS = string.Empty;
        public string m_strFETUSPLACE = string.Empty;
        public string m_strFETUSPLACEXML = string.Empty;
        public string m_strPRESENTATIONHEITHT = string.Empty;
        public string m_strPRESENTATIONHEITHTXML = string.Empty;
        public string m_strSKULL = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZE = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZEXML = string.Empty;
        public string m_strCAPUTSUCCEDANEUMPLACE = string.Empty;
        public string m_strCAPUTSUCCEDANEUMPLACEXML = string.Empty;
        public string m_strUTERUSORAOPEN = string.Empty;
        public string m_strUTERUSORAOPENXML = string.Empty;
        public string m_strPRESENTATIONPLACE = string.Empty;
        public string m_strPRESENTATIONPLACEXML = string.Empty;
        public string m_strLATERALINCISORANA = string.Empty;
        public string m_strLATERALINCISORANAXML = string.Empty;
        public string m_strMINUSPRESS = string.Empty;
        public string m_strMINUSPRESSXML = string.Empty;
        public string m_strAPGAR1 = string.Empty;
        public string m_strAPGAR1XML = string.Empty;
        public string m_strAPGAR2 = string.Empty;
        public string m_strAPGAR2XML = string.Empty;
        public string m_strAFTERCHILDBEARING = string.Empty;
        public string m_strAFTERCHILDBEARINGXML = string.Empty;
        public string m_strBLEEDINGINOP = string.Empty;
        public string m_strBLEEDINGINOPXML = string.Empty;
        public string m_strDIAGNOSISAFTEROP = string.Empty;
        public string m_strDIAGNOSISAFTEROPXML = string.Empty;
        public string m_strANAMODE = string.Empty;
        public string m_strANAMODEXML = string.Empty;
        public string m_strPULLTIME = string.Empty;
        public string m_strPULLTIMEXML = string.Empty;
        public DateTime m_dtmRECORDDATE = DateTime.MinValue;
        public string m_strREGISTERID_CHR = string.Empty;
        /// <summary>
        /// This _RIGHT block matches the 23 XML-backed stems above one for one and in the same
        /// order, from DIAGNOSISBEFOREOP through PULLTIME. To keep that shape, a new XML-backed
        /// stem above needs a matching _RIGHT field here.
        /// </summary>
        public string m_strDIAGNOSISBEFOREOP_RIGHT = string.Empty;
        public string m_strOPINDICATION_RIGHT = string.Empty;
        public string m_strUTERUSHEIGHT_RIGHT = string.Empty;
        public string m_strABDOMENROUND_RIGHT = string.Empty;
        public string m_strPRESENTATION_RIGHT = string.Empty;
        public string m_strFETUSWEIGHT_RIGHT = string.Empty;
        public string m_strDC_RIGHT = string.Empty;
        public string m_strUTERUSORA_RIGHT = string.Empty;
        public string m_strFETUSPLACE_RIGHT = string.Empty;
        public string m_strPRESENTATIONHEITHT_RIGHT = string.Empty;
        public string m_strCAPUTSUCCEDANEUMSIZE_RIGHT = string.Empty;
        public string m_strCAPUTSUCCEDANEUMPLACE_RIGHT = string.Empty;
        public string m_strUTERUSORAOPEN_RIGHT = string.Empty;
        public string m_strPRESENTATIONPLACE_RIGHT = string.Empty;
        public string m_strLATERALINCISORANA_RIGHT = string.Empty;
        public string m_strMINUSPRESS_RIGHT = string.Empty;
        public string m_strAPGAR1_RIGHT = string.Empty;
        public string m_strAPGAR2_RIGHT = string.Empty;
        public string m_strAFTERCHILDBEARING_RIGHT = string.Empty;
        public string m_strBLEEDINGINOP_RIGHT = string.Empty;
        public string m_strDIAGNOSISAFTEROP_RIGHT = string.Empty;
        public string m_strANAMODE_RIGHT = string.Empty;
        public string m_strPULLTIME_RIGHT = string.Empty;
    }
    /// <summary>
    /// EMR_OXTIntravenousDrip_Con
    /// </summary>
    [Serializable]
    public class clsEMR_OXTIntravenousDripCon : clsTrackRecordContent
    {
        /// <summary>
        /// Each instance is one entry row of the drip record. Nine stems are declared three times
        /// over, first as bare values, then as XML companions, then as _RIGHT companions, in the
        /// same order each time.
        /// </summary>
        public string m_strOXTDENSITY = string.Empty;
        public string m_strOXTDROPCOUNT = string.Empty;
        public string m_strUTERINECONTRACTION = string.Empty;
        public string m_strFETALHEART = string.Empty;
        public string m_strMETREURYNT = string.Empty;
        public string m_strPRESENTATION = string.Empty;
        /// <summary>
        /// Blood pressure is kept as two separate stems, BP_S and BP_A, each with its own
        /// companions. Nothing in this class joins or checks the two halves against each other.
        /// </summary>
        public string m_strBP_S = string.Empty;
        public string m_strBP_A = string.Empty;
        public string m_strSPECIALINFO = string.Empty;
        public string m_strOXTDENSITYXML = string.Empty;
        public string m_strOXTDROPCOUNTXML = string.Empty;
        public string m_strUTERINECONTRACTIONXML = string.Empty;
        public string m_strFETALHEARTXML = string.Empty;
        public string m_strMETREURYNTXML = string.Empty;
        public string m_strPRESENTATIONXML = string.Empty;
        public string m_strBP_SXML = string.Empty;
        public string m_strBP_AXML = string.Empty;
        public string m_strSPECIALINFOXML = string.Empty;
        public string m_strOXTDENSITY_RIGHT = string.Empty;
        public string m_strOXTDROPCOUNT_RIGHT = string.Empty;
        public string m_strUTERINECONTRACTION_RIGHT = string.Empty;
        public string m_strFETALHEART_RIGHT = string.Empty;
        public string m_strMETREURYNT_RIGHT = string.Empty;
        public string m_strPRESENTATION_RIGHT = string.Empty;
        public string m_strBP_S_RIGHT = string.Empty;
        public string m_strBP_A_RIGHT = string.Empty;
        public string m_strSPECIALINFO_RIGHT = string.Empty;
       
    }

   /// <summary>
   /// EMR_OXTIntravenousDrip_BASE
   /// </summary>
    [Serializable]
    public class clsEMR_OXTIntravenousDrip_BASE : clsTrackRecordContent
    {
        /// <summary>
        /// Holds the single header of the drip record. Unlike the row class, it has XML companions
        /// for only six stems and no _RIGHT fields at all.
        /// </summary>
        public string m_strLAYCOUNT_CHR = string.Empty;
        public string m_strGESTATIONALPERIOD = string.Empty;
        public string m_strBISHOPCOUNT = string.Empty;
        /// <summary>
        /// m_strBISHOP0 to m_strBISHOP4 have no XML companion. Nothing here derives
        /// m_strBISHOPCOUNT from them or checks it against them, so the five fields and the count
        /// are stored independently.
        /// </summary>
        public string m_strBISHOP0 = string.Empty;
        public string m_strBISHOP1 = string.Empty;
        public string m_strBISHOP2 = string.Empty;
        public string m_strBISHOP3 = string.Empty;
        public string m_strBISHOP4 = string.Empty;          
        public string m_strOXTINTRAVENOUSDRIPINFO = string.Empty;
        public string m_strOXTINDICATION = string.Empty;
        public string m_strOXTALL = string.Empty;
        public string m_strLAYCOUNT_CHRXML = string.Empty;
        public string m_strGESTATIONALPERIODXML = string.Empty;
        public string m_strBISHOPCOUNTXML = string.Empty;
        public string m_strOXTINTRAVENOUSDRIPINFOXML = string.Empty;
        public string m_strOXTINDICATIONXML = string.Empty;
        public string m_strOXTALLXML = string.Empty;
        
    }

    /// <summary>
    /// Bundles one header, m_objBaseInfo, with the rows in m_objRecordArr so that both travel as
    /// one object. Both fields start as null, so readers must check them before dereferencing or
    /// indexing.
    /// </summary>
    [Serializable]
    public class clsEMR_OXTIntravenousDripDataInfo : clsTransDataInfo
    {
        /// <summary>
        /// Rows are carried in array order and this class never sorts them. A record with no rows
        /// may arrive either as null or as a zero-length array.
        /// </summary>
        public clsEMR_OXTIntravenousDripCon[] m_objRecordArr;    
        public clsEMR_OXTIntravenousDrip_BASE m_objBaseInfo;
    }
    


   
}
