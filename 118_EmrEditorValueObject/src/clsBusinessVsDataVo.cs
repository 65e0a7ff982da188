using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// Flattened row running from business activity through base unit, data set and group to data
    /// element, with a code and a name at each level. Unlike the mapping records, it has no primary
    /// key, so rows differ only by their codes.
    /// </summary>
    [Serializable]
    public class clsBusinessVsDataVo
    {

        /// <summary>
        /// 业务活动（场景）编码
        /// </summary>
        public string m_strBusinessActivityCode { get; set; }

        /// <summary>
        /// 业务活动（场景）名称
        /// </summary>
        public string m_strBusinessActivityName { get; set; }
        /// <summary>
        /// 基本单元编码
        /// </summary>
        public string m_strBaseCaseCode { get; set; }
        /// <summary>
        /// 基本单元名称
        /// </summary>
        public string m_strBaseCaseName { get; set; }
        /// <summary>
        /// 数据元编码
        /// </summary>
        public string m_strDataElementCode { get; set; }
        /// <summary>
        /// 数据元名称
        /// </summary>
        public string m_strDataElementName { get; set; }

        /// <summary>
        /// 数据元标识符
        /// </summary>
        public string m_strDataElementIdentifier { get; set; }

        /// <summary>
        /// 数据集编码
        /// </summary>
        public string m_strDataSetCode { get; set; }

        /// <summary>
        /// 数据集名称
        /// </summary>
        public string m_strDataSetName { get; set; }
        /// <summary>
        /// 组编码
        /// </summary>
        public string m_strGroupCode { get; set; }
        /// <summary>
        /// 组名称
        /// </summary>
        public string m_strGroupName { get; set; }
    }
}
