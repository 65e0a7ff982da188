/*
 * Pairs a report name with an enuYBReportType value. ToString returns the name, which is null
 * until m_strReportName is set.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{

    [Serializable()]
    public class clsYBReportType : clsJALMEDOR_BaseVO
    {
        public string m_strReportName;
        public enuYBReportType m_enuReportType;

        /// <summary>
        /// 重载 ToString 方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return m_strReportName;
        }
    }

}
