using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// 病历文书与病历文书之间的关系VO
    /// </summary>
    [Serializable()]
    public class clsCaseRelationVO
    {
        /// <summary>
        /// 病历文书-病历文书关系ID,GUID
        /// </summary>

        public string m_strCaseRelationID;
        /// <summary>
        /// 病历文书ID，GUID
        /// </summary>

        public string m_strCaseAID;
        /// <summary>
        /// 病历A名称
        /// </summary>

        public string m_strCaseAName;
        /// <summary>
        /// 病历ID,GUID
        /// </summary>

        public string m_strCaseBID;
        /// <summary>
        /// 包含的子病历的数目
        /// </summary>
        public int iCaseBCount = 0;
        /// <summary>
        /// 病历名称
        /// </summary>

        public string m_strCaseBName;
        /// <summary>
        /// 关系类型：1、静态关系；2、动态关系
        /// </summary>

        public int m_intRel;
    }
}
