/*
 * Carries one patient as flat public string fields: strPatientID followed by fields named with
 * upper-case codes. The type only stores these values and interprets none of them.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{

    /// <summary>
    /// Does not derive from clsJALMEDOR_BaseVO. Every field is a string starting empty, so none is
    /// null unless assigned null.
    /// </summary>
    [Serializable()]
    public class clsInsBRIRALIAPatient_VO
    {
        public string strPatientID = string.Empty;
        /// <summary>
        /// Nothing here checks the length or format of the code-named values; each holds whatever
        /// text a caller assigns.
        /// </summary>
        public string strAAC001 = string.Empty;
        public string strAAC058 = string.Empty;
        public string strAAC002 = string.Empty;
        public string strAAC003 = string.Empty;
        public string strAAC004 = string.Empty;
        public string strAAC005 = string.Empty;
        public string strAAC006 = string.Empty;
        public string strYKE112 = string.Empty;
        public string strAAE240 = string.Empty;
        public string strAAB001 = string.Empty;
        public string strAAB004 = string.Empty;
        public string strAAZ159 = string.Empty;
        public string strYAB139 = string.Empty;
        public string strAAE140 = string.Empty;
        public string strYKB065 = string.Empty;
        public string strYAB278 = string.Empty;
        public string strAKC021 = string.Empty;
        public string strYKA026 = string.Empty;
        public string strAKB020 = string.Empty;
    }
}
