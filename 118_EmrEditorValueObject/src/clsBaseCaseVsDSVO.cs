using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// One base unit to data set mapping row, keyed by m_strRID_vchr, holding both the code and the
    /// name of each side.
    /// </summary>
    [Serializable]
    public class clsBaseCaseVsDSVO
    {
        /// <summary>
        /// 主键
        /// </summary>
       public string m_strRID_vchr { get;set;}
        /// <summary>
        /// 基本单元编码
        /// </summary>
       public string m_strBaseCaseCode { get; set; }
       /// <summary>
       /// 基本单元名称
       /// </summary>
       public string m_strBaseCaseName { get; set; }

       /// <summary>
       /// 数据集编码
       /// </summary>
       public string m_strDataSetCode { get; set; }

       /// <summary>
       /// 数据集名称
       /// </summary>
       public string m_strDataSetName { get; set; }
    }
}
