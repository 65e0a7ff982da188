using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文书数据库信息值对象
    /// </summary>
    [Serializable]
    public class clsElementDBRelationVO
    {
        /// <summary>
        /// 文书主表名
        /// </summary>
        public string m_strTABLENAME_MAIN = string.Empty;
        /// <summary>
        /// 文书子表名-Element合不合并存入子表中
        /// </summary>
        public string m_strTABLENAME_SUB = string.Empty;
        /// <summary>
        /// 主表有效列是为表示模板是否使用，如果不是使用，还可能该病人存在该记录
        /// </summary>
        public Nullable<int> m_intVALIDSIGN_SUBTABLE = 0;
        /// <summary>
        /// 主表有效列是为表示模板是否使用，如果不是使用，还可能该病人存在该记录      
        /// </summary>
        public int m_intVALIDSIGN_MAINTABLE = 0;
        /// <summary>
        /// 主键或者记录流程
        /// </summary>
        public long m_lngSEQ = 0;
        /// <summary>
        /// 文书子表数据库元素对应关系
        /// </summary>
        public clsElementDBRelationVO_Sub[] m_objSubArr;
        /// <summary>
        /// 文书的组合对象
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text form is the record name alone, so two mappings with the same name look
            // identical wherever the object is shown as text. A record whose name was never set
            // yields an empty string, or null if null was assigned.
            return m_strRECORDNAME;
        }
        /// <summary>
        /// 记录名称 首程、日常等等
        /// </summary>
        public string m_strRECORDNAME = string.Empty;
        /// <summary>
        /// 记录时间
        /// </summary>
        public string m_strRECORDTIME=string.Empty;
        /// <summary>
        /// 业务分类名称
        /// </summary>
        public string m_strOPRACLASSNAME_VCHR = string.Empty;
        /// <summary>
        /// 模板使用的列
        /// </summary>
        public string m_strMAINTABLEVALIDCOLUMN=string.Empty;
        /// <summary>
        /// 模板使用的列
        /// </summary>
        public string m_strSUBTABLEVALIDCOLUMN = string.Empty;
        /// <summary>
        /// 带子表记录的标志
        /// </summary>
        public string m_strIMRSPLIT = string.Empty;
    }
}
