/*
 * Carries the image ID and report ID of a deleted image as event data; the constructor fills both,
 * and the properties read or replace them.
 */
using System;

namespace jalmeDor.Pacs.Control.Gui
{
    /// <summary>
    /// 图像删除事件参数
    /// </summary>
    public class PictureDeletedEventArgs:EventArgs
    {
        #region 变量

        private string m_strPictureID;
        private string m_strReportID;

        /// <summary>
        /// 图像ID
        /// </summary>
        public string m_StrPictureID
        {
            get { return m_strPictureID; }
            // The public setter lets a receiver overwrite the ID after construction, and any other
            // code holding this same instance then sees the new value.
            set { m_strPictureID = value; }
        }

        /// <summary>
        /// 报告ID
        /// </summary>
        public string m_StrReportID
        {
            get { return m_strReportID; }
            set { m_strReportID = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strPictureID">图像ID</param>
        /// <param name="p_strReportID">报告ID</param>
        public PictureDeletedEventArgs(string p_strPictureID,string p_strReportID)
        {
            // Both IDs are stored exactly as passed, null or empty included, since nothing checks
            // them here.
            m_strPictureID = p_strPictureID;
            m_strReportID = p_strReportID;
        }
        #endregion

    }
}
