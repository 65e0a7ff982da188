using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// One row naming every level from business activity down to data element, plus a text block
    /// ID. It holds codes only, with no names.
    /// </summary>
    [Serializable]
    public class clsDataStandVO
    {

        /// <summary>
        /// 业务活动
        /// </summary>
        public string m_strBusinessActivityCode { get; set; }
        /// <summary>
        /// 基本单元
        /// </summary>
        public string m_strBaseCaseCode { get; set; }

        /// <summary>
        /// 数据集
        /// </summary>
        public string m_strDataSetCode { get; set; }

        /// <summary>
        /// 组
        /// </summary>
        public string m_strGroupCode { get; set; }

        /// <summary>
        /// 数据元
        /// </summary>
        public string m_strDataElementCode { get; set; }

        /// <summary>
        /// 数据元标识符
        /// </summary>
        public string m_strDataElementIdentifier { get; set; }

        /// <summary>
        /// 语句块id
        /// </summary>
        public string m_strBlockid { get; set; }
    }
}
