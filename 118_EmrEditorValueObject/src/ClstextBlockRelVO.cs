using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// One constraint group: m_intBehavior acts on the block in m_strConstraintBlockId under the
    /// conditions in m_BlockConditionsArr. That array is null until assigned, and each condition
    /// repeats m_strContrGroupId.
    /// </summary>
    [Serializable]
    /// <summary>
    /// 语句块条件关系变量定义
    /// </summary>
    public class clsTextBlockRelVO
    {
        /// <summary>
        /// 约束组GUID
        /// </summary>
        public string m_strContrGroupId;

        /// <summary>
        /// 被约束对象GUID
        /// </summary>
        public string m_strConstraintBlockId;

        /// <summary>
        /// 被约束对象名称
        /// </summary>
        public string m_strConstraintBlockName;
        /// <summary>
        /// 约束行为
        /// </summary>
        public int m_intBehavior;
        /// <summary>
        /// 条件
        /// </summary>
        public clsBlockConditionsVO[] m_BlockConditionsArr;
    }

    /// <summary>
    /// Same fields as clsBlockCondition_VO, except that values A and B are doubles and there is no
    /// saving ID. The two types are separate, so serialized data of one will not load as the other.
    /// </summary>
    [Serializable]
    public class clsBlockConditionsVO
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
        public double m_dblValueA;
        /// <summary>
        /// 数值B
        /// </summary>
        public double m_dblValueB;
        /// <summary>
        /// 条件类型
        /// </summary>
        public int m_intConditionType;
    }
}
