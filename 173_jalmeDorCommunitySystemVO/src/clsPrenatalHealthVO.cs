using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 孕产期妇女保健服务信息表
    /// </summary>
    [Serializable]
    public class clsPrenatalHealthVO : clsJALMEDOR_BaseVO
    {
        #region Model
        /// <summary>
        /// 记录流水号
        /// </summary>
        public long m_lngSEQID_INT;

        /// <summary>
        /// 居民个人编码
        /// </summary>
        public string m_strINHABITANTCODE_VCHR;

        /// <summary>
        /// 记录状态：0-录入、9-删除
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// 孕次
        /// </summary>
        public string m_strGRAVIDITY_INT;

        /// <summary>
        /// 孕产期保健服务信息 - 末次月经期
        /// </summary>
        public string m_strQQSJJJ_INT;

        /// <summary>
        /// 孕产期保健服务信息 - 预产期
        /// </summary>
        public string m_strQJJJ_INT;

        /// <summary>
        /// 孕产期保健服务信息 - 胚胎数
        /// </summary>
        public string m_strDCWJ_INT;

        /// <summary>
        /// 孕产期保健服务信息 - 早孕检测
        /// </summary>
        public string m_strZGJJJJ_INT;

        /// <summary>
        /// 孕产期保健服务信息 - HIV初筛
        /// </summary>
        public string m_strHIVSCREENING_CHR;

        /// <summary>
        /// 产前检查情况 - 日期
        /// </summary>
        public DateTime m_dtmDATE_DAT;

        /// <summary>
        /// 产前检查情况 - 孕周
        /// </summary>
        public string m_strGESTATIONALWEEKS_INT;

        /// <summary>
        /// 产前检查情况 - 检查结果
        /// </summary>
        public string m_strANTSCRCON_CHR;

        /// <summary>
        /// 产前检查情况 - 高危情况
        /// </summary>
        public string m_strHIGHRISKCONDITION_VCHR;

        /// <summary>
        /// 产前检查情况 - 备注
        /// </summary>
        public string m_strREMARKS_VCHR;

        /// <summary>
        /// 复核 - 检查机构
        /// </summary>
        public string m_strCHECKINSTITUTION_VCHR;

        /// <summary>
        /// 复核 - 检查人签字
        /// </summary>
        public string m_strCHECKERSIGN_VCHR;

        /// <summary>
        /// 操作ID
        /// </summary>
        public string m_strOPERATORID_CHR;

        /// <summary>
        /// Formats m_dtmDATE_DAT with the current culture's short date pattern, so the text differs
        /// between machines. An unset date formats DateTime.MinValue, so this never returns null or
        /// empty.
        /// </summary>
        public string M_strCheckDate
        {
            get { return m_dtmDATE_DAT.ToShortDateString(); }
        }
        #endregion

        /// <summary>
        /// Returns this same instance, not a copy, so changes made through it change the record.
        /// </summary>
        public clsPrenatalHealthVO M_PrenatalHealthVO
        {
            get
            {
                return this;
            }
        }
    }
}
