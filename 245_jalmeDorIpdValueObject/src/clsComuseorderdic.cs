using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 常用项目设置
    /// </summary>
    [Serializable]
    public class clsComuseorderdic:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 顺序编ID
        /// </summary>
        public string m_strSEQID_CHR = "";
        /// <summary>
        /// 科室ID
        /// </summary>
        public string m_strDEPTID_CHR = "";
        /// <summary>
        /// 医嘱项目ID
        /// </summary>
        public string m_strORDERDICID_CHR = "";
        /// <summary>
        /// 创建者ID
        /// </summary>
        public string m_strCREATERID_CHR = "";
        /// <summary>
        /// 备注
        /// </summary>
        public string m_strDES_VCHR = "";
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtCREATE_DAT;
        /// <summary>
        /// 权限标识
        /// </summary>
        public int m_intPRIVILEGE_INT;
        
        /// <summary>
        /// 类型 0非药品 1药品
        /// </summary>
       public int m_intTYPE_INT;
    }
}
