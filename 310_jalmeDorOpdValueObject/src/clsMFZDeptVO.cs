/*
 * Describes a department for the queue system, linked to a diagnosis area by an integer ID.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 科室描述
    /// </summary>
    [Serializable]
    public class clsMFZDeptVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>科室ID</summary>
        public string m_strDeptID=string.Empty;
        /// <summary>科室名称</summary>
        public  string m_strDeptName=string.Empty;
        /// <summary>摘要</summary>
        public  string m_strSummary=string.Empty;
        /// <summary>
        /// Short form of the department name; like the other strings, it starts empty.
        /// </summary>
        public string m_strDeptNameShort = string.Empty;
        /// <summary>诊段ID</summary>
        public  int m_intDiagnoseAreaID;
        /// <returns>指定的对象的字符串形式表示</returns>
        public override string ToString()
        {
            // Anything that formats this object as text shows just the department name.
            return this.m_strDeptName;
        }
    }
}
