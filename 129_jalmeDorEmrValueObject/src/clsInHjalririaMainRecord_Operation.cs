/*
 * Holds the strings and int fields for one operation entry, with the same header as
 * clsInHjalririaMainRecord_Baby, m_strSeqID included. Staff appear as an entry plus a Name field,
 * and nothing here keeps a pair in step. Earlier strings start as null, later ones as
 * string.Empty, and the ints start at 0.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    [Serializable]
    public class clsInHjalririaMainRecord_Operation
    {					
        public string      m_strRegisterID;
        public string      m_strInPatientID;
        public string      m_strInPatientDate;		
        public string      m_strOpenDate;
        public string      m_strLastModifyDate;
        public string      m_strLastModifyUserID;
        public string      m_strDeActivedDate;
        public string      m_strDeActivedOperatorID;
        public string      m_strStatus;
        public string      m_strSeqID;
        /// <summary>
        /// m_strOperationID and m_strOperationName have BMY twins further down, and each of the
        /// four is set on its own.
        /// </summary>
        public string      m_strOperationID;
        public string      m_strOperationDate;
        public string      m_strOperationName;
        public string      m_strOperator;
        public string      m_strAssistant1;
        public string      m_strAssistant2;
        public string      m_strOperatorName;
        public string      m_strAssistant1Name;
        public string      m_strAssistant2Name;
        public string      m_strAanaesthesiaModeID;
        public string      m_strAanaesthesiaModeName;
        /// <summary>
        /// m_strCutLevel and the later m_strCutLevelID are separate fields, so code reading both
        /// must set both.
        /// </summary>
        public string      m_strCutLevel;
        public string      m_strHealLevel;
        public string      m_strOperationLevel;
        public string      m_strAnaesthetist;
        public string      m_strAnaesthetistName;
        public string      m_strOperationIDBMY;
        public string      m_strOperationNameBMY;
        public string      m_strOperationType;
        public string      m_strASALevel;
        public string      m_strOpreationElective;
        /// <summary>
        /// The m_int fields default to 0, so 0 also means a value never set, and nothing limits
        /// them to a range.
        /// </summary>
        public int         m_intSFECFSS;
        public int         m_intTZYFXKJYW;
        public int         m_intTZYFXKJYW_SFGR;
        public int         m_intTZYFXKJYW_SFGR_SHJTGR;
        public int         m_intSFSSZTXHS;
        public int         m_intSFSSXFFSZL;
        public int         m_intSFSSXFFSZL_SFCG;
        public int         m_intBDYSLZDSFFH;
        public int         m_intSQZDYSHBLZDSFFH;
        public int         m_intLCYFSZDSFFH;
        public int         m_intCSYBLZDSFFH;
        public string      m_strCutLevelID=string.Empty;
        /// <summary>
        /// The start and end are unformatted strings, so nothing checks that m_strSTARTDATE
        /// precedes m_strENDDATE.
        /// </summary>
        public string      m_strSTARTDATE=string.Empty;
        public string      m_strENDDATE=string.Empty;
        public string      m_strINPUTANTIBIOTICS=string.Empty;
        public string      m_strBFZ_FSS=string.Empty;
        public string      m_strBFZ_SJMXS=string.Empty;
        public string      m_strBFZ_BXZ=string.Empty;
        public string      m_strBFZ_CXHXZ=string.Empty;
        public string      m_strBFZ_SKLK=string.Empty;
        public string      m_strBFZ_CS=string.Empty;
        public string      m_strBFZ_HXSJ=string.Empty;
        public string      m_strBFZ_GZ=string.Empty;
        public string      m_strBFZ_SLDXWL=string.Empty;
        public string      m_strBFZ_FBGR=string.Empty;
        public string      m_strBFZ_RGQDYWTC=string.Empty;
        public string      m_strBFZ_CSSLS=string.Empty;
        public string      m_strBFZ_SJMZGTC=string.Empty;
        
    }
}
