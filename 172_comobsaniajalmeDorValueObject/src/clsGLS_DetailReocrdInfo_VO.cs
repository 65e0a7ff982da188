using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// One control's content within a record; the plain and XML contents both start empty.
    /// </summary>
    [Serializable]
    public class clsGLS_DetailReocrdInfo_VO : clsJALMEDOR_BaseVO
    {

        /// <summary>
        ///病历记录ID
        /// </summary>
        public string RecordID = "";
        /// <summary>
        /// 控件ID
        /// </summary>
        public string ControlID = "";
        /// <summary>
        /// 控件内容
        /// </summary>
        public string Ctl_Content = "";
        /// <summary>
        /// XML格式信息
        /// </summary>
        public string Ctl_Content_XML = "";

     
    }
}
