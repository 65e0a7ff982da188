using System;
namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 目标同步界面
    /// </summary>
    [Serializable]
    public class clsCustom_Target_GUI
    {
        /// <summary>
        /// 目标表单代码
        /// </summary>
        public string m_strTarget_Form_ID = string.Empty;
        /// <summary>
        /// 目标表单描述
        /// </summary>
        public string m_strTarget_Form_Desc = string.Empty;
        /// <summary>
        /// 目标字段集合
        /// </summary>
        public clsCustom_Target_Control[] m_objControlArr = null;
        /// <summary>
        /// Shows the form description in lists; the control array starts null.
        /// </summary>
        public override string ToString()
        {
            return m_strTarget_Form_Desc;
        }
    }
    /// <summary>
    /// 目标同步控件
    /// </summary>
    [Serializable]
    public class clsCustom_Target_Control
    {
        /// <summary>
        /// 目标同步控件名称
        /// </summary>
        public string m_strControl_ID = string.Empty;
        /// <summary>
        /// 目标同步控件描述
        /// </summary>
        public string m_strControl_Desc = string.Empty;
        /// <summary>
        /// 目标控件类型
        /// </summary>
        public string m_strControl_Type = string.Empty;
        /// <summary>
        /// Shows the control description, so lists display it rather than the control ID.
        /// </summary>
        public override string ToString()
        {
            return m_strControl_Desc;
        }
    }
}
