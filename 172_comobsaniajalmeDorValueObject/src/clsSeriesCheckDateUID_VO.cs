using System;
using System.Xml.Serialization;


namespace com.obsania.jalmeDor.ValueObject
{
    [Serializable]
    public class clsSeriesCheckDateUID_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Starts null while the string fields below start empty, so check the array for null
        /// before reading it.
        /// </summary>
        public string[] m_strImageInstanceUIDArr = null;
        /// <summary>
        /// 日期
        /// </summary>
        public string m_strCheckDate = "";
        /// <summary>
        /// 时间
        /// </summary>
        public string m_strCheckTime = "";

        /// <summary>
        /// 序列号
        /// </summary>
        public string m_strSeriesNumber = "";

        /// <summary>
        /// 检查序号
        /// </summary>
        public string m_strCheckNo = "";
        /// <summary>
        /// 检查类型 3D秒图赋值用
        /// </summary>
        public string m_strDXCTMR = "";
    }
}
