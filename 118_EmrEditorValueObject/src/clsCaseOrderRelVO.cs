using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 病历文书与医嘱之间的关系VO
    /// </summary>
    [Serializable()]
    public class clsCaseOrderRelVO
    {
        /// <summary>
        /// 病历文书-医嘱关系ID,GUID
        /// </summary>

        public string m_strCaseOrderID;
        /// <summary>
        /// 病历文书ID，GUID
        /// </summary>

        public string m_strCaseID;
        /// <summary>
        /// 病历文书名称
        /// </summary>

        public string m_strCaseName;
        /// <summary>
        /// 医嘱ID,GUID
        /// </summary>

        public string m_strOrderID;
        /// <summary>
        /// 医嘱类别名称，如口服，皮试，输液等
        /// </summary>

        public string m_strOrderTypeName;
        /// <summary>
        /// 关系类型：1、静态关系；2、动态关系
        /// </summary>

        public int m_intRel;
    }
}
