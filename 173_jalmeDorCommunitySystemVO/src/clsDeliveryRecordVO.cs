using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 分娩情况
    /// </summary>
    [Serializable]
    public class clsDeliveryRecordVO : clsJALMEDOR_BaseVO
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
        /// 孕产期保健记录 - 建卡医院
        /// </summary>
        public string m_strPRENATALHJALRIRIA_VCHR;

        /// <summary>
        /// 高危评估
        /// </summary>
        public string m_strHIGHRISKEVALUATE_CHR;

        /// <summary>
        /// 高危因素
        /// </summary>
        public string m_strHIGHRISKFACTOR_VCHR;

        /// <summary>
        /// 产前日期
        /// </summary>
        public DateTime m_dtmPRENATALDATE_DAT;

        /// <summary>
        /// 产前孕周
        /// </summary>
        public string m_strGESTATIONALWEEKSOFPRENATAL;

        /// <summary>
        /// 产前终止妊娠
        /// </summary>
        public string m_strPRENATALEND_CHR;

        /// <summary>
        /// 分娩方式
        /// </summary>
        public string m_strDELIVERMETHOD_CHR;

        /// <summary>
        /// 产前工作总结 - 产前检查
        /// </summary>
        public string m_strPRENATAWAY_CHR;

        /// <summary>
        /// 产前工作总结 - 产褥期复查/
        /// </summary>
        public string m_strCYSYFGWZG_CHR;

        /// <summary>
        /// 产前工作总结 - 发放母子健康手册
        /// </summary>
        public string m_strBCRSTS_CHR;

        /// <summary>
        /// 新生儿Ⅰ - 性别
        /// </summary>
        public string m_strNEONATALSEX_CHR;

        /// <summary>
        /// 新生儿Ⅱ - 体重
        /// </summary>
        public string m_strNEONATALWEIGHT_INT;

        /// <summary>
        /// 新生儿Ⅱ - 身长
        /// </summary>
        public string m_strNEONATALHEIGHT_INT;

        /// <summary>
        /// 新生儿Ⅲ - 并发症
        /// </summary>
        public string m_strNEONATALCOMPLICATION_CHR;

        /// <summary>
        /// 新生儿Ⅲ - 并发症- 其他
        /// </summary>
        public string m_strNEONATALCOMPLICATION_VCHR;

        /// <summary>
        /// 新生儿Ⅳ - 结局
        /// </summary>
        public string m_strNEONATALOUTCOME_CHR;

        /// <summary>
        /// 新生儿Ⅳ - 死亡日期
        /// </summary>
        public DateTime m_dtmDIEDATE_DAT;

        /// <summary>
        /// 新生儿Ⅳ -  —新生儿访视日期
        /// </summary>
        public DateTime m_dtmNEONATALCYDATE_DAT;

        /// <summary>
        /// 操作者ID
        /// </summary>
        public string m_strOPERATORID_CHR;

        #endregion

        /// <summary>
        /// Returns this same instance, not a copy. It is the only property here, and all data sits
        /// in public fields. Unset DateTime fields, such as the death date and newborn visit date,
        /// read as DateTime.MinValue, and no other flag separates a missing date from a recorded
        /// one. Newborn weight and length are strings, so no unit or range is enforced here.
        /// </summary>
        public clsDeliveryRecordVO M_DeliveryRecordVO
        {
            get { return this; }
        }
    }
}
