using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// m_enumModuleUsage has no explicit enum values: 时限维护界面 is 0 and 语句块界面 is 1. A new instance
    /// defaults to the first. Reordering the enum changes the stored numbers.
    /// </summary>
    [Serializable()]
    public class clsConfigSetVo
    {

        /// <summary>
        /// RID
        /// </summary>
        public string m_strSQlId;

        /// <summary>
        /// m_strConfigSetId
        /// </summary>
        public string m_strConfigSetId;


        /// <summary>
        /// 标题
        /// </summary>
        public string m_strTitleName;

        /// <summary>
        /// 起始表名
        /// </summary>
        public string m_strStartTableName;

        /// <summary>
        /// 起始字段
        /// </summary>
        public string m_strStartFieldName;

        /// <summary>
        /// Sql
        /// </summary>
        public string m_strSqlContext;
        /// <summary>
        /// 使用模块
        /// </summary>
        public enumModuleType m_enumModuleUsage;

        /// <summary>
        /// Sql参数
        /// </summary>
        public string m_strSqlParams;

        /// <summary>
        /// 允许编辑
        /// </summary>
        public int m_intIsEditable;
    }

    /// <summary>
    /// 使用模块
    /// </summary>
    public enum enumModuleType
    {
        /// <summary>
        /// 时限维护界面
        /// </summary>
        时限维护界面,
        /// <summary>
        /// 语句块界面
        /// </summary>
        语句块界面

    }
}
