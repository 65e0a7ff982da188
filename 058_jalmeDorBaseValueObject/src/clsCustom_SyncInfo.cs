using System;
namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 同步信息
    /// </summary>
    [Serializable]
    public class clsCustom_SyncInfo
    {
        /// <summary>
        /// 记录代码
        /// </summary>
        public int m_intRecordID;
        /// <summary>
        /// 目标同步界面(控件对象)
        /// </summary>
        public clsCustom_Target_GUI m_objTarget_GUI = null;
        /// <summary>
        /// 病人的就诊ID
        /// </summary>
        public string m_strPatientID = string.Empty;
        /// <summary>
        /// 病人的门诊处方号
        /// </summary>
        public string m_strPatientCardID = string.Empty;
        /// <summary>
        /// 病人住院号
        /// </summary>
        public string m_strInPatientID = string.Empty;
        /// <summary>
        /// 表单创建时间
        /// </summary>
        public DateTime m_dtmCreatedDate = DateTime.MinValue;
        /// <summary>
        /// 要同步的字段
        /// </summary>
        public string m_strSyncField = string.Empty;
        /// <summary>
        /// 要同步的数据XML内容
        /// </summary>
        public string m_strSyncData = string.Empty; 
    }
}
