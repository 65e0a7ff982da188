/*
 * Maps a data element to its data set and group, storing a code and a name for each, under a
 * string primary key, with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
namespace Emr.EditorValueObject
{
    [Serializable]
    public class clsDataSetVsDataElementVo
    {
        /// <summary>
        /// 主键
        /// </summary>
       public string m_strRID_vchr { get;set;}
        public string m_strDataElementCode { get; set; }
        public string m_strDataElementName { get; set; }
        /// <summary>
        /// The identifier is stored apart from the element code, and nothing here links or checks
        /// the two.
        /// </summary>
        public string m_strDataElementIdentifier { get; set; }
        public string m_strDataSetCode { get; set; }
        public string m_strDataSetName { get; set; }
        public string m_strGroupCode { get; set; }
        public string m_strGroupName { get; set; }


    }
}
