using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// Links a form ID to a target form ID and sync field; both text fields default to empty.
    /// </summary>
    [Serializable]
    public class clsCustom_Sync
    {
        /// <summary>
        /// 已提交的表单代码
        /// </summary>
        public int m_intForm_ID;
        /// <summary>
        /// 已提交的目标代码
        /// </summary>
        public string m_strTarget_Form_ID = string.Empty;
        /// <summary>
        /// 已提交的目标字段
        /// </summary>
        public string m_strSyncField = string.Empty; 
    }
}
