using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>	
    /// 功能摘要:电子病历详细信息
    /// 创建时间:2009-9-11
    /// 文件名称:clsGLS_DetailReocrdInfo_VO.cs
    /// </summary>  
    [Serializable]
    public class clsGLS_DetailReocrdInfo_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// One control's stored value within a record; RecordID points to the main record. Every
        /// field starts as an empty string, not null.
        /// </summary>
        public clsGLS_DetailReocrdInfo_VO()
        {
        }

        /// <summary>
        /// 主库记录ID
        /// </summary>
        public string RecordID = "";

        /// <summary>
        /// 控件ID
        /// </summary>
        public string ControlID = "";

        /// <summary>
        /// 控件值
        /// </summary>
        public string Ctl_Content = "";

        /// <summary>
        /// 控件XML值
        /// </summary>
        public string Ctl_Content_XML = "";
    }
}
