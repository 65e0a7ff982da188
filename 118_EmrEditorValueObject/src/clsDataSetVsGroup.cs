using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// Data set to group mapping that holds codes only, without the names that the other mapping
    /// rows carry.
    /// </summary>
    [Serializable]
    public class clsDataSetVsGroup
    {

        /// <summary>
        /// 主键
        /// </summary>
       public string m_strRID_vchr { get;set;}
       /// <summary>
       /// 数据集编码
       /// </summary>
       public string m_strDataSetCode { get; set; }

       /// <summary>
       /// 分组编码
       /// </summary>
       public string m_strGroupCode { get; set; }
    }
}
