using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 冠心病随访记录表值对象.
    /// </summary>
    [Serializable()]
    public class clsGXBVisitRecordVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序号。
        /// </summary>
        public Int64 m_lngSEQID_INT;
        /// <summary>
        /// 居民唯一编码。
        /// </summary>
        public string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// 记录状态（-2作废）。
        /// </summary>
        public Int32 m_intSTATUS_INT = 0;
        /// <summary>
        /// 最近随访时间。
        /// </summary>
        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// 下次随访日期。
        /// </summary>
        public string m_strNEXTRECORDATE_DAT;
        /// <summary>
        /// 随访医生姓名.
        /// </summary>
        public string m_strRECORDDOCNAME_VCHR;
        /// <summary>
        /// 随访类别（辨证统一为1常规不做处理）
        /// </summary>
        public Int32 m_intVISITTYPE_INT;
        /// <summary>
        /// 症状.
        /// </summary>
        public string m_strCHDSYMPTOM_CHR;
        /// <summary>
        /// 症状-文本
        /// </summary>
        public string m_strCHDSYMPTOM_VCHR;
        /// <summary>
        /// 并发症
        /// </summary>
        public string m_strCOMPLICATION_CHR;
        /// <summary>
        /// 血压-收缩压
        /// </summary>
        public string m_strSIGN_BLUTDRUCK_SBP_VCHR;
        /// <summary>
        /// 血压-舒张压
        /// </summary>
        public string m_strSIGN_BLUTDRUCK_DBP_VCHR;
        /// <summary>
        /// 心率
        /// </summary>
        public string m_strSIGN_PULSTAR_VCHR;
        /// <summary>
        /// 呼吸
        /// </summary>
        public string m_strSIGN_BREATHE_VCHR;
        /// <summary>
        /// 服药依从性
        /// </summary>
        public Int32 m_intTAKEMEDICINE_CHR = 0;
        /// <summary>
        /// 服药依从性-未服药原因
        /// </summary>
        public string m_strTAKEMEDICINE_REASON_CHR;
        /// <summary>
        /// 服药依从性-未服药原因-其它
        /// </summary>
        public string m_strTAKEMEDICINE_REASON_VCHR;
        /// <summary>
        /// 非药物治疗+减少致胖性食物及动物脂类…
        /// </summary>
        public string m_strNONDRUGTHERAPY_CHR;
        /// <summary>
        /// 转诊类型-（下次就诊医生，转中医，转上级医院）.
        /// </summary>
        public Int32 m_intVISITCLASSIFY_INT = 0;
        /// <summary>
        /// 医生建议.
        /// </summary>
        public string m_strDOCTORADVICE_CHR;
        /// <summary>
        /// 上次医生建议回复.
        /// </summary>
        public string m_strDOCTORADVICE_CHECK_CHR;
        /// <summary>
        /// 是否需要转诊.
        /// </summary>
        public Int32 m_intREFERRALS_INT = 0;
        /// <summary>
        /// 转诊原因-描述.
        /// </summary>
        public string m_strREFERRALSREASON_VCHR;
        /// <summary>
        /// 转诊原因-机构.
        /// </summary>
        public string m_strREFERRALSORGANIZ_VCHR;
        /// <summary>
        /// 转诊原因-目的.
        /// </summary>
        public string m_strREFERRALSAIM_CHR;
        /// <summary>
        /// 转诊目的-其他
        /// </summary>
        public string m_strREFERRALSAIM_VCHR;
        /// <summary>
        /// 是否接受居民健康管理服务
        /// </summary>
        public Int32 m_intACCEPTMANAGE_INT = 0;
        /// <summary>
        /// 录入人姓名.
        /// </summary>
        public string m_strEntryPersonName_vchr;
        /// <summary>
        /// 操作人.
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 操作时间.
        /// </summary>
        public System.DateTime m_dtOPERATEDATE_DAT;
        /// <summary>
        /// Read-write property over m_lngSEQID_INT, so the key can be set as well as read through
        /// property-based binding.
        /// </summary>
        public Int64 M_lngSEQID_int
        {
            get { return m_lngSEQID_INT; }
            set { m_lngSEQID_INT = value; }
        }
        /// <summary>
        /// Returns the instance itself, so a property-only consumer can reach the whole record.
        /// </summary>
        public clsGXBVisitRecordVO M_objTNBVisitRecord
        {
            get { return this; }
        }
        /// <summary>
        /// 最近随访时间
        /// </summary>
        public DateTime M_dtmRECORDDATE_DAT
        {
            // Typed view over the string field. DateTime.MinValue stands for "no date".
            get
            {
                // Null, which is the field's default, and empty both give MinValue.
                // Whitespace-only text is not caught here and goes on to parsing.
                if (string.IsNullOrEmpty(m_strRECORDDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // Parsed with the current culture. Text it cannot read throws FormatException
                    // out of the getter.
                    return Convert.ToDateTime(m_strRECORDDATE_DAT);
                }
            }
            set
            {
                // Written in the current culture's default format, which drops fractions of a
                // second. A read after a write returns the value cut to whole seconds, and it
                // parses back only under a compatible culture. Assigning MinValue stores a
                // non-empty string that still reads back as MinValue under the same culture.
                m_strRECORDDATE_DAT = value.ToString();
            }
        }
        /// <summary>
        /// Same empty-to-MinValue rule as the record date, applied to the next visit date.
        /// </summary>
        public DateTime M_dtmNEXTRECORDATE_DAT
        {
            get
            {
                if (string.IsNullOrEmpty(m_strNEXTRECORDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // Throws FormatException for text the current culture cannot parse.
                    return Convert.ToDateTime(m_strNEXTRECORDATE_DAT);
                }
            }
            set
            {
                // Same culture-dependent, whole-second format as the record date setter.
                m_strNEXTRECORDATE_DAT = value.ToString();
            }
        }
    }
}
