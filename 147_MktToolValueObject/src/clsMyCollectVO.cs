/*
 * Carries one collection entry made entirely of string fields, which callers fill and read
 * directly.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace Mkt.Tool.ValueObject
{
    #region 我的收藏

    /// <summary>
    /// Binary serialization of this record also needs clsJALMEDOR_BaseVO to be serializable.
    /// </summary>
    [Serializable]
    public class clsMyCollectVO : clsJALMEDOR_BaseVO
    {
        #region 数据成员
        public string m_strID_vchr;
        public string m_strTitle_vchr;
        public string m_strDescpt_vchr;
        public string m_strUrl_vchr;
        public string m_strOwnerid_vchr;
        public string m_strCatagoryid_vchr;
        public string m_strCatagoryname_vchr;
        public string m_strExtidentify_vchr;
        #endregion

        public clsMyCollectVO()
            : base()
        {
            // Every one of the eight fields is set to an empty string, so a freshly built entry
            // holds no null. A caller that needs to tell a field that was never set from one that
            // was set to empty gets no help from this type.
            m_strID_vchr = "";
            m_strTitle_vchr = "";
            m_strDescpt_vchr = "";
            m_strUrl_vchr = "";
            m_strOwnerid_vchr = "";
            m_strCatagoryid_vchr = "";
            m_strCatagoryname_vchr = "";
            m_strExtidentify_vchr = "";
        }
    }

    #endregion
}
