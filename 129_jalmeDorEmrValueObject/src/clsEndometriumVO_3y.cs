/*
 * Declares clsEndometriumVO_3y, a serializable container with one diagnosis stem (value, XML and
 * _Right) and seven score fields that have no companions. It has no methods, and every score is
 * stored as text, so nothing here parses or range-checks the scores.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{   
        /// <summary>
        /// EMR_Endometrium_ESysValue
        /// </summary>
        [Serializable]
        public class clsEndometriumVO_3y : clsTrackRecordContent
        {
            public string m_strdiagnose = string.Empty;
            public string m_strdiagnoseXML = string.Empty;
            public string m_strdiagnose_Right = string.Empty;
            public string m_strAGESCORE = string.Empty;
            public string m_strSTERILITYSCORE = string.Empty;
            public string m_strILLSCORE = string.Empty;
            public string m_strOVIDUCTSCORE = string.Empty;
            public string m_strAFSSCORE = string.Empty;
            public string m_strAFSALLSCORE = string.Empty;
            public string m_strEFISCORE = string.Empty;   

        }
    }
