/*
 * Holds three custom column names, each starting empty, whose field names are the same as those in
 * clsHeadSurgeryRecordContent.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Summary description for clsHeadSurgerycolum.
    /// 自定义内容
    /// </summary>
    [Serializable]
    public class clsHeadSurgerycolum
    {
        public string m_strCUSTOMCOLUMNNAME1 = string.Empty;
        public string m_strCUSTOMCOLUMNNAME2 = string.Empty;
        public string m_strCUSTOMCOLUMNNAME3 = string.Empty;
    }
}
