using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// One condition of a block constraint. Values A and B are kept as strings here, unlike the
    /// doubles in clsBlockConditionsVO. m_strBlockConditionsID is the only field with an
    /// initializer, so it is not null on a new instance.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 语句块条件关系变量定义
    /// </summary>
    public class clsBlockCondition_VO
    {
        /// <summary>
        /// 条件GUID
        /// </summary>
        public string m_strConditionId;
        /// <summary>
        /// 约束组GUID
        /// </summary>
        public string m_strContrGroupId;
        /// <summary>
        /// 语句块GUID
        /// </summary>
        public string m_strBlockId;
        /// <summary>
        /// 语句块名称
        /// </summary>
        public string m_strBlockName;
        /// <summary>
        /// 语句块类型
        /// </summary>
        public int m_intTextBlockType;
        /// <summary>
        /// 语句块值
        /// </summary>
        public string m_strBlockValue;
        /// <summary>
        /// 数值比较方式
        /// </summary>
        public int m_intCompmth;
        /// <summary>
        /// 数值A
        /// </summary>
        public string m_strValueA;
        /// <summary>
        /// 数值B
        /// </summary>
        public string m_strValueB;
        /// <summary>
        /// 条件类型
        /// </summary>
        public int m_intConditionType;
        /// <summary>
        /// 语句块条件GUID,用于保存、读取、删除
        /// </summary>
        public string m_strBlockConditionsID = "";
    }

    /// <summary>
    /// Constraint group for the object in m_strConstraintPrapId. m_objBlockConditionsArr is null
    /// until it is assigned, so check it before iterating.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 语句块的条件约束关系
    /// </summary>
    public class clsBlockPrapRelVO
    {
        /// <summary>
        /// 约束组GUID
        /// </summary>
        public string m_strContrGroupId;

        /// <summary>
        /// 被约束对象GUID
        /// </summary>
        public string m_strConstraintPrapId;

        /// <summary>
        /// 被约束对象名称
        /// </summary>
        public string m_strConstraintPrapName;
        /// <summary>
        /// 约束行为
        /// </summary>
        public int m_intBehavior;
        /// <summary>
        /// 条件
        /// </summary>
        public clsBlockCondition_VO[] m_objBlockConditionsArr;
    }
}
