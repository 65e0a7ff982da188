/*
 * Holds one stock hold entry: a series ID, the hold and cancel dates each paired with a text
 * field, and the held quantity as a double. Unset dates read DateTime.MinValue and unset strings
 * read empty, so test dates against MinValue rather than null.
 */
using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 麻醉库存挂起提交保存(实体类）
    /// </summary>
    [Serializable]
    public class clsMS_StorageSuspension
    {
        public string m_strSeriesId = string.Empty;
        /// <summary>
        /// 申请时间
        /// </summary>
        public DateTime m_dtmSuspension_dat = DateTime.MinValue;

        public string m_strSuspension_vchr = string.Empty;

        public DateTime m_dtmCancel_dat = DateTime.MinValue;

        public string m_strCancel_vchr = string.Empty;

        public double m_dblPausegross;

       
    }
}
