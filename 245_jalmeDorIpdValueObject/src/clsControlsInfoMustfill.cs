using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 窗体控件必填项设置实体
    /// </summary>
    [Serializable]
    public class clsControlsInfoMustfill : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 窗体ID
        /// </summary>
        public string m_strFormId = "";
        /// <summary>
        /// 窗体名称
        /// </summary>
        public string m_strFormName = "";
        /// <summary>
        /// 控件ID
        /// </summary>
        public string m_strControlId = "";
        /// <summary>
        /// 控件名称
        /// </summary>
        public string m_strControlName = "";
        /// <summary>
        /// 控件说明标签ID
        /// </summary>
        public string m_strLableId = "";
        /// <summary>
        /// 检查类型
        /// </summary>
        public int m_intCheckType;
        /// <summary>
        /// 是否必填
        /// </summary>
        public int m_intIsMustFill;
        /// <summary>
        /// 数据库不可为空
        /// </summary>
        public int m_intDatabaseNoNullAble;
        /// <summary>
        /// 控件Tab顺序
        /// </summary>
        public int m_intControlTabindex;
    }
}
