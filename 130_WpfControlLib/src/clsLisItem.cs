/*
 * Holds one lab test entry as two display strings, the test content and its report time, which the
 * LIS list control fills from each result record.
 */
namespace WpfControlLib
{
    public class clsLisItem
    {
        public clsLisItem()
        { }

        /// <summary>
        /// 检验内容
        /// </summary>
        private string _strCheckContent;

        /// <summary>
        /// 检验内容
        /// </summary>
        public string m_strCheckContent
        {
            get { return _strCheckContent; }
            set { _strCheckContent = value; }
        }

        /// <summary>
        /// 报告时间
        /// </summary>
        private string _strReportDate;

        /// <summary>
        /// 报告时间
        /// </summary>
        public string m_strReportDate
        {
            // Kept as text that is already formatted; an empty string stands for a record without
            // a date.
            get { return _strReportDate; }
            set { _strReportDate = value; }
        }


    }
}
