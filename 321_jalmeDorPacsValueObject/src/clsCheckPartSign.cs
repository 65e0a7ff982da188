using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    /// <summary>
    /// Only the first five fields start as empty strings; the source, system and order fields stay
    /// null until set.
    /// </summary>
    [Serializable()]
    public class clsCheckPartSign:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 檢查部位
        /// </summary>
        public string m_strCheckPart = string.Empty;
        /// <summary>
        /// 檢查部位編號
        /// </summary>
        public string m_strCheckPartID = string.Empty;
        /// <summary>
        /// 技師姓名
        /// </summary>
        public string m_strTechnicianName = string.Empty;
        /// <summary>
        /// 技師編號
        /// </summary>
        public string m_strTechnicianID = string.Empty;
        /// <summary>
        /// 技師Code
        /// </summary>
        public string m_strSerialID = string.Empty;
        /// <summary>
        /// 關聯編號
        /// </summary>
        public string m_strSourceitemID;
        /// <summary>
        /// 來源系統
        /// </summary>
        public string m_strSysFrom;
        /// <summary>
        /// 流水號
        /// </summary>
        public string m_strOrderID;
    }
}
