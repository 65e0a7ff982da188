/*
 * Serializable course-of-disease entry on top of clsTrackRecordContent: a category, the record
 * text and that text's XML form, all starting as empty strings.
 */
using System;
namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 病程 
    /// </summary>
    [Serializable]
    public class clsCourseDiseasesRecord_obdatix : clsTrackRecordContent
    {
        #region 数据库对应属性
        /// <summary>
        /// 类别
        /// </summary>
        public string m_strClass = string.Empty;

        /// <summary>
        /// Plain record text; the next field holds its XML form.
        /// </summary>
        public string m_strDiseasesRecordContent = string.Empty;

        public string m_strDiseasesRecordContentXml = string.Empty;
        #endregion
    }
}
