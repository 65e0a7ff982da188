/*
 * Serializable menu entry for a hjalriria, holding first- and second-level indexes, labels and a
 * type. The second-level link is never stored; it is built on read from the URL and its parameter.
 */
namespace jalmeDor.Valrilor.ValueObject
{
    using System;

    [Serializable]
    public class clsWechatMenuItem : clsHjalririaInfoVO
    {
        public string m_strFirstClassMenuDesc = "";
        /// <summary>
        /// Both indexes start at zero when not set.
        /// </summary>
        public int m_intFirstClassMenuIdx;
        public int m_intSecondClassMenuIdx;
        public string m_strSecondClassMenuType = "";
        public string m_strSecondClassMenuName = "";
        public string m_strWebUrl = "";
        public string m_strWebUrlParam = "";

        /// <summary>
        /// Joins the two strings with no separator, e.g. "page" and "?id=3" give "page?id=3";
        /// string.Format writes a null field as empty.
        /// </summary>
        public string m_strSecondClassMenuUrl
        {
            get
            {
                return string.Format("{0}{1}", this.m_strWebUrl, this.m_strWebUrlParam);
            }
        }
    }
}
