namespace ControlLibrary
{
    /// <summary>
    /// 日期列: 即 Base.Control 的日期时间列, strFormat 为单元格显示格式
    /// </summary>
    public class DataGridViewDateTimeColumn : jalmeDor.Base.Control.DataGridViewCalendarColumn
    {
        /// <summary>
        /// 显示格式(如 "d")
        /// </summary>
        public string strFormat
        {
            get { return this.DefaultCellStyle.Format; }
            set { this.DefaultCellStyle.Format = value; }
        }
    }
}
