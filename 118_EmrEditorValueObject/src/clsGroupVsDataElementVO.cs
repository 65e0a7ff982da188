using System;
using System.ComponentModel.DataAnnotations;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// One group to data element mapping row with names on both sides. Unlike
    /// clsDataSetVsDataElementVo, it holds no data set code.
    /// </summary>
    [Serializable]
    public class clsGroupVsDataElementVO
    {

        /// <summary>
        /// 主键
        /// </summary>
       public string m_strRID_vchr { get;set;}
       /// <summary>
       /// 数据元编码
       /// </summary>
       public string m_strDataElementCode { get; set; }

       /// <summary>
       /// 数据元名称
       /// </summary>
       public string m_strDataElementName { get; set; }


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
