/*
 * Defines two serializable template settings: a relation naming a form with namespace, class and
 * DLL name strings, and a per-control detail keyed by form name.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 模版配置VO类
    /// </summary>
    [Serializable()]
    public class clsTemplateRelation_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        /// <summary>
        /// Initializers give -1 and empty strings instead of 0 and null, so a new object never has
        /// null strings.
        /// </summary>
        public long m_lngSeqID = -1;
        public string m_strFormName = String.Empty;
        public string m_strNameSpace = String.Empty;
        public string m_strClassName = String.Empty;
        public string m_strDLLName = String.Empty;
        public string m_strOperatorID = String.Empty;
        /// <summary>
        /// DateTime.Now is read as local time when each object is built; binary deserialization
        /// skips initializers and restores the stored value instead.
        /// </summary>
        public DateTime m_dtmOperateTime = DateTime.Now;
        #endregion
    }
    /// <summary>
    /// 窗体控件明细
    /// </summary>
    [Serializable()]
    public class clsTemplateControlInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变
        public string m_strFormName = String.Empty;
        public string m_strControlName = String.Empty;
        public string m_strControlDesc = String.Empty;
        public bool m_blnCanTemplate = false;
        public int m_intOrderNO = -1;
        #endregion
    }
}
