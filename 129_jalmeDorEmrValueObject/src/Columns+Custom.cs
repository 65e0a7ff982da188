/*
 * Six serializable field bags, BA5 through BA10, hold string and number values with no methods or
 * checks, so whatever a caller assigns is kept as it is. Every class declares m_strPRN, m_strTIMES
 * and m_strNAME, and these three are the only fields all six share. Apart from the four doubles in
 * BA6, every field is a string that starts as string.Empty, so a fresh instance reads empty rather
 * than null, though a caller can still assign null. A formatter writes these fields by name, so
 * renaming or retyping one breaks data serialized under the old shape.
 */
namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// Besides the shared PRN, TIMES and NAME fields, values that look numeric, such as
    /// m_strBABYNUM, are strings, so any parsing falls to whoever reads them.
    /// </summary>
    [Serializable]
    public class clsEMR_SynchronousCase_BA5
    {
        public string m_strPRN = string.Empty;
        public string m_strTIMES = string.Empty;
        public string m_strNAME = string.Empty;
        public string m_strBABYNUM = string.Empty;
        public string m_strBABYSEX = string.Empty;
        public string m_strTZ = string.Empty;
        public string m_strHC = string.Empty;
        public string m_strZG = string.Empty;
        public string m_strYNGR = string.Empty;
        public string m_strGRNAME = string.Empty;
        public string m_strBABYQJ = string.Empty;
        public string m_strBABYSUC = string.Empty;
        public string m_strHX = string.Empty;
    }

    [Serializable]
    public class clsEMR_SynchronousCase_BA6
    {
        /// <summary>
        /// These four doubles are the only non-string fields in the six classes, and they start at
        /// 0, so an unset value cannot be told apart from a real zero.
        /// </summary>
        public double m_dblHLF;
        public double m_dblMZF;
        public double m_dblPCF;
        public double m_dblYEF;
        public string m_strALLBLOOD = string.Empty;
        public string m_strCYBS = string.Empty;
        public string m_strHBsAg = string.Empty;
        public string m_strHCV_Ab = string.Empty;
        public string m_strHIV_Ab = string.Empty;
        public string m_strHL_I = string.Empty;
        public string m_strHL_II = string.Empty;
        public string m_strHL_III = string.Empty;
        public string m_strHL_TJ = string.Empty;
        public string m_strHL_TS = string.Empty;
        public string m_strHL_ZZ = string.Empty;
        public string m_strHZ_YC = string.Empty;
        public string m_strHZ_YJ = string.Empty;
        public string m_strINPUTMAN = string.Empty;
        /// <summary>
        /// The four IS...FIRST fields are plain strings, so no flag type or allowed set of values
        /// is enforced.
        /// </summary>
        public string m_strISJCFIRST = string.Empty;
        public string m_strISOPFIRST = string.Empty;
        public string m_strISZDFIRST = string.Empty;
        public string m_strISZLFIRST = string.Empty;
        public string m_strJXDOCT = string.Empty;
        public string m_strKZR = string.Empty;
        public string m_strMZZD10 = string.Empty;
        public string m_strNAME = string.Empty;
        public string m_strOTHERBLOOD = string.Empty;
        public string m_strPLAQUE = string.Empty;
        public string m_strPRN = string.Empty;
        public string m_strREDCELL = string.Empty;
        public string m_strRH = string.Empty;
        public string m_strRYBS = string.Empty;
        public string m_strRYZD10 = string.Empty;
        public string m_strSEROUS = string.Empty;
        public string m_strTIMES = string.Empty;
        public string m_strYSXDOCT = string.Empty;
        /// <summary>
        /// ZKDATE, ZKTIME and ZKRQ are strings, so no format is enforced, and comparing them as
        /// text orders them correctly only if every writer uses a fixed, sortable format.
        /// </summary>
        public string m_strZKDATE = string.Empty;
        public string m_strZKDOCT = string.Empty;
        public string m_strZKNURSE = string.Empty;
        public string m_strZKRQ = string.Empty;
        public string m_strZKTIME = string.Empty;
    }

    [Serializable]
    public class clsEMR_SynchronousCase_BA7
    {
        public string m_strNAME = string.Empty;
        public string m_strPRN = string.Empty;
        public string m_strTIMES = string.Empty;
        public string m_strZKDATE = string.Empty;
        public string m_strZKDEPT = string.Empty;
        public string m_strZKNUM = string.Empty;
        /// <summary>
        /// BA7 names this field ZKTIM while BA6 uses ZKTIME, so code that moves a value between the
        /// two must map the names by hand.
        /// </summary>
        public string m_strZKTIM = string.Empty;
    }

    [Serializable]
    public class clsEMR_SynchronousCase_BA8
    {
        public string m_strASCARD1 = string.Empty;
        public string m_strASCARD2 = string.Empty;
        public string m_strCYFS = string.Empty;
        public string m_strIFJZ = string.Empty;
        public string m_strIFWZ = string.Empty;
        public string m_strIFYN = string.Empty;
        public string m_strKYBL = string.Empty;
        public string m_strMZCY = string.Empty;
        public string m_strMZDOCT = string.Empty;
        /// <summary>
        /// Fields come in pairs such as MZZD_ZY with MZZD_ZY10 and RYZD_ZY with RYZD_ZY10, and each
        /// member of a pair is set on its own, since nothing here keeps them in step.
        /// </summary>
        public string m_strMZZD_ZY = string.Empty;
        public string m_strMZZD_ZY10 = string.Empty;
        public string m_strNAME = string.Empty;
        public string m_strPHBH = string.Empty;
        public string m_strPRN = string.Empty;
        public string m_strQJFS = string.Empty;
        public string m_strRYCY = string.Empty;
        public string m_strRYSOURCE = string.Empty;
        public string m_strRYZD_ZY = string.Empty;
        public string m_strRYZD_ZY10 = string.Empty;
        public string m_strSWDATE = string.Empty;
        public string m_strSWTIME = string.Empty;
        public string m_strSWYY = string.Empty;
        public string m_strTIMES = string.Empty;
        public string m_strWYZD = string.Empty;
        public string m_strXXH = string.Empty;
        public string m_strZLLB = string.Empty;
        public string m_strZLR = string.Empty;
        public string m_strZZZY = string.Empty;
    }

    [Serializable]
    public class clsEMR_SynchronousCase_BA9
    {
        /// <summary>
        /// Fields form three parallel sets under the Q, Y and Z prefixes, each with CS, GY, RQ1,
        /// RQ2 and TS suffixes. Code that handles the three sets alike depends on all of them
        /// keeping the same suffixes.
        /// </summary>
        public string m_strFLCS = string.Empty;
        public string m_strFLFS = string.Empty;
        public string m_strFLZZ = string.Empty;
        public string m_strHLFF = string.Empty;
        public string m_strHLFS = string.Empty;
        public string m_strNAME = string.Empty;
        public string m_strPRN = string.Empty;
        public string m_strQCS = string.Empty;
        public string m_strQGY = string.Empty;
        public string m_strQRQ1 = string.Empty;
        public string m_strQRQ2 = string.Empty;
        public string m_strQTS = string.Empty;
        public string m_strTIMES = string.Empty;
        public string m_strYCS = string.Empty;
        public string m_strYGY = string.Empty;
        public string m_strYRQ1 = string.Empty;
        public string m_strYRQ2 = string.Empty;
        public string m_strYTS = string.Empty;
        public string m_strZCS = string.Empty;
        public string m_strZGY = string.Empty;
        public string m_strZRQ1 = string.Empty;
        public string m_strZRQ2 = string.Empty;
        public string m_strZTS = string.Empty;
    }

    [Serializable]
    public class clsEMR_SynchronousCase_BA10
    {
        /// <summary>
        /// HLDATE is a string like the other dates in these classes, so any date parsing happens
        /// outside them.
        /// </summary>
        public string m_strHLDATE = string.Empty;
        public string m_strHLDRUG = string.Empty;
        public string m_strHLJG = string.Empty;
        public string m_strHLPROC = string.Empty;
        public string m_strNAME = string.Empty;
        public string m_strPRN = string.Empty;
        public string m_strTIMES = string.Empty;
    }
}
