using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// One mapping row between a business activity and a base unit. Auto-property backing fields
    /// take their names from the properties, so renaming a property breaks previously serialized
    /// data.
    /// </summary>
    [Serializable]
    public class clsBaseCaseVsBusinessVO
    {
        /// <summary>
        /// 主键
        /// </summary>
       public string m_strRID_vchr { get;set;}

        /// <summary>
        /// 业务活动编码
        /// </summary>
       public string m_strBusinessActivityCode { get; set; }
       /// <summary>
       /// 业务活动名称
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
    }
}
