using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 内质控批号统计参数VO
    /// </summary>
    [Serializable()]
    public class clsQcSmpLotParaVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 检验项目编号
        /// </summary>
        public string m_strCheckItemID = null;

        /// <summary>
        /// 质控批号
        /// </summary>
        public string m_strSeqlotNo = null;

        /// <summary>
        /// 真值均数
        /// </summary>
        public string m_strRealValue = null;

        /// <summary>
        /// 批号SD
        /// </summary>
        public string m_strSd = null;

        /// <summary>
        /// 批号CV
        /// </summary>
        public string m_strCv = null;
    }
}
