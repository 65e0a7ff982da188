/*
 * Serializable record that links a series ID to a department ID with a flag, all held as strings
 * that start empty.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Med.ValueObject
{
    /// <summary>
    /// 使用科室基本信息
    /// </summary>
    [Serializable]
    public class clsMS_ExportDept : clsJALMEDOR_BaseVO
    {

        public string m_strSeriesID = string.Empty;

        /// <summary>
        /// 部门ID
        /// </summary>
        public string m_strExportDept = string.Empty;


        public string m_strFlag = string.Empty;
    }
}
