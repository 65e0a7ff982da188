using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// Tree node: m_intParentID refers to another type's m_intTypeID, and both default to 0.
    /// </summary>
    [Serializable]
    public class clsCustom_Type
    {
       /// <summary>
       /// 科室类型代码
       /// </summary>
        public int m_intTypeID;
        /// <summary>
        /// 科室目录父类型代码
        /// </summary>
        public int m_intParentID;
        /// <summary>
        /// 科室类型名称
        /// </summary>
        public string m_strTypeName=string.Empty;
        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strCreateID=string.Empty;
    }
}
