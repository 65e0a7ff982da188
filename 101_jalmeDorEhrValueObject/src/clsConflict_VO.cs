/*
 * Serializable record that pairs two bacterin codes with a spacing in days and a remark. The class
 * sets no rule on which code is A or B, or on what the day count may be.
 */
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 禁忌表
    /// </summary>
    [System.Serializable]
    public class clsConflict_VO : clsJALMEDOR_BaseVO
    {
        #region Public Members
        public long m_lngSeqId;
        public string m_strBacterinCodeA;
        public string m_strBacterinCodeB;
        public int m_intSpacingDay;
        public string m_strRemark;
        
        #endregion
    }
}
