/*
 * A named group under an enterprise code, and the entries that tie a group code to class and
 * series codes.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 体检团体实体[clsPEEntgroup_VO]
    /// <summary>
    /// 体检团体实体
    /// </summary>
    [Serializable]
    public class clsPEEntgroup_VO : clsJALMEDOR_BaseVO
    {
        public string m_strEntGroupcode = "";
        public string m_strEntGroupname = "";
        public string m_strEntCode = "";
        /// <summary>
        /// A string, so any sort on it is text order: "10" sorts before "9".
        /// </summary>
        public string m_strDisporder = "";
        public string m_strNote = "";
        public int m_intStatus = 0;
    }
    #endregion

    #region 团体项目实体[clsPEEntGroupEntry_VO]
    /// <summary>
    /// 团体项目实体
    /// </summary>
    [Serializable]
    public class clsPEEntGroupEntry_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Matches clsPEEntgroup_VO.m_strEntGroupcode.
        /// </summary>
        public string m_strEntgroupcode = "";
        public string m_strClasscode = "";
        public string m_strSercode = "";
    }
    #endregion
}
