using System;

namespace jalmeDor.Pub.TempCharTool.Gui
{
    /// <summary>
    /// 病人的事件（手术、分娩、转科等）：取自事件表，画在体温单上
    /// </summary>
    public class ThingsData
    {
        /// <summary>事件ID</summary>
        public string id = string.Empty;
        /// <summary>事件类型</summary>
        public string type = string.Empty;
        /// <summary>事件内容</summary>
        public string Content = string.Empty;
        /// <summary>开始时间</summary>
        public DateTime StartDate;
        /// <summary>结束时间</summary>
        public DateTime EndDate;
    }
}
