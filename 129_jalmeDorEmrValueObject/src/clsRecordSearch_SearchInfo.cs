/*
 * Carries a single record search statement as text, starting as an empty string rather than null.
 */
using System;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.ValueObject
{    
    [Serializable]
    public class clsRecordSearch_SearchInfo
    {
        /// <summary>
        /// 记录单查询语句
        /// </summary>
        public string m_strSQL = string.Empty;
    }   
}
