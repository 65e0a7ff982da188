using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 输血申请检查结果VO
    /// </summary>
    [Serializable()]
    public class clsBloodApplyCheckResultVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strAPPLY_ID_CHR;
        /// <summary>
        /// 检查项目名称
        /// </summary>
        public string m_strCHECK_ITEM_NAME_VCHR;
        /// <summary>
        /// 检查结果
        /// </summary>
        public string m_strCHECK_ITEM_RESULT_VCHR;
        /// <summary>
        /// 检查项目单位
        /// </summary>
        public string m_strCHECK_ITEM_UNIT_VCHR;
        /// <summary>
        /// 序号
        /// </summary>
        public int m_intRESULT_SERIAL_NO_INT;
        /// <summary>
        /// m_enmSTATUS_INT
        /// </summary>
        public enmBIS_ApplyStatus m_enmSTATUS_INT;
    }
}
