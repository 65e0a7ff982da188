/*
 * Links a child's inner code to one inoculation's bacterin, date, enrol time and address, all held
 * as strings in a serializable object with no logic.
 */
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ehr.ValueObject
{

    /// <summary>
    /// 儿童基本信息中，与医院的对应信息
    /// </summary>
    [System.Serializable]
    public class clsChildWithHISInfo_VO : clsJALMEDOR_BaseVO
    {
        #region Public Members
        public string m_strChildInnercode_vchr;
        public string m_strOculateBacterin_vchr;
        public string m_strOculateDate_vchr;
        public string m_strEnroltime_vchr;
        public string m_strOculateadd_vchr;
        #endregion
    }
}
