using System;

using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药材别名对应类
    /// </summary>
    [Serializable()]
    public class clsAlias_VO : clsJALMEDOR_BaseVO    
    {
        /// <summary>
        /// Empty constructor, so all defaults come from the field initializers. Every string starts
        /// as string.Empty, m_intFlag and m_intStatus start at 1, and the remaining ints start at
        /// 0.
        /// </summary>
        public clsAlias_VO()
        {
        }
        /// <summary>
        /// 别名标志
        /// </summary>
        public int m_intAliasFlag;
        /// <summary>
        /// 药材别名代码
        /// </summary>
        public string m_strMedicineId = string.Empty;
        /// <summary>
        /// 药材别名代码
        /// </summary>
        public string m_strItemid = string.Empty;
        /// <summary>
        /// 别名
        /// </summary>
        public string m_strAliasCode = string.Empty;
        /// <summary>
        /// 别名编号
        /// </summary>
        public string m_strAliasName = string.Empty;
  
        /// <summary>
        /// 拼音码
        /// </summary>
        public string m_strPyCode = string.Empty;
        /// <summary>
        /// 五笔码
        /// </summary>
        public string m_strWbCode = string.Empty;

        /// <summary>
        /// 操作者代码
        /// </summary>
        public string m_strUserCode = string.Empty;

        /// <summary>
        /// 操作者工号
        /// </summary>
        public string m_strOpCode = string.Empty;
        /// <summary>
        /// 适用标志
        /// </summary>
        public int m_intFlag = 1;
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus = 1;
        /// <summary>
        /// 药材用于老的中药别名名
        /// </summary>
        public string m_strOldAliasName = string.Empty;
        /// <summary>
        /// 厂家名称
        /// </summary>
        public string m_strProductor = string.Empty;
        /// <summary>
        /// 原有ID
        /// </summary>
        public string m_strOldId = string.Empty;
        /// <summary>
        /// 原有Name
        /// </summary>
        public string m_strOldName = string.Empty;
        /// <summary>
        /// 原有标志
        /// </summary>
        public string m_strOldFlag = string.Empty;
        /// <summary>
        /// 马来药物拼音
        /// </summary>
        public string m_strPrintName = string.Empty;
        /// <summary>
        /// 马来药物送药类型
        /// </summary>
        public int m_intSourceFlag;
        /// <summary>
        /// Defaults to 0, like m_intSourceFlag and m_intAliasFlag. Only m_intFlag and m_intStatus
        /// start non-zero.
        /// </summary>
        public int m_intPrintFlag;
       
    }
}
