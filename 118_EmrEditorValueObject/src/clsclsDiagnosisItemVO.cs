using System;

namespace Emr.EditorValueObject
{
    /// <summary>
    /// The comparison method is a plain int with no enum here. Values A and B are doubles, while
    /// the field names and value field are strings.
    /// </summary>
    [Serializable()]
   public class clsclsDiagnosisItemVO
   {
        /// <summary>
       ///明细ID
       /// </summary>
       public string m_strItemDetailID;
        /// <summary>
       ///组ID
       /// </summary>
       public string m_strGroupID;
        /// <summary>
       ///表名
       /// </summary>
       public string m_strTableName;
        /// <summary>
       ///子项名称
       /// </summary>
       public string m_strItemFieldName;
        /// <summary>
       ///子项ID
       /// </summary>
       public string m_strItemFieldID;
        /// <summary>
       ///子项内容
       /// </summary>
       public string m_strItemValueField;
        /// <summary>
       ///比较方式
       /// </summary>
       public int m_intComparativemethod;
        /// <summary>
       ///内容A
       /// </summary>
       public double m_dblItemValueA;
        /// <summary>
       ///  内容B
       /// </summary>
       public double m_dblItemValueB;
    }

}
