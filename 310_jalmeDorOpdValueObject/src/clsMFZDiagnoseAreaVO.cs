/*
 * Describes a diagnosis area by ID, name, IP address and summary, with a text flag for whether it
 * is a service area.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 诊段描述
    /// </summary>
    [Serializable]
    public class clsMFZDiagnoseAreaVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>诊段IP</summary>
        public string m_strAreaIp = string.Empty;
        /// <summary>诊段ID</summary>
        public int m_intDiagnoseAreaID;
        /// <summary>诊段名称</summary>
        public string m_strDiagnoseAreaName;
        /// <summary>汇总</summary>
        public string m_strSummary;
        /// <summary>是否服务区(医技)</summary>
        public string m_strIsTechnologyarea;

        /// <summary>
        /// 把指定的对象转换为字符串形式
        /// </summary>
        /// <returns>字符串形式表示</returns>
        public override string ToString()
        {
            // m_strDiagnoseAreaName has no initializer, so on a fresh object this returns null.
            // The department and doctor names start empty instead.
            return this.m_strDiagnoseAreaName;
        }
    }
}
