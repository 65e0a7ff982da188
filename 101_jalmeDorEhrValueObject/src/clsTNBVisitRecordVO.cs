using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 糖尿病随访记录表值对象.
    /// </summary>
    [Serializable()]
    public class clsTNBVisitRecordVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 序号。
        /// </summary>
        public Int64 m_lngSEQID_INT;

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
        /// 居民唯一编码。
        /// </summary>
        public string m_strINHABITANTCODE_CHR;
        /// <summary>
        /// 记录状态。
        /// </summary>
        public Int32 m_intSTATUS_INT = 0;

        /// <summary>
        /// Returns the instance itself, so a property-only consumer can reach the whole record.
        /// </summary>
        public clsTNBVisitRecordVO M_objTNBVisitRecord
        {
            get { return this; }
        }

        /// <summary>
        /// Typed view over m_strRECORDDATE_DAT, which is declared below. DateTime.MinValue stands
        /// for "no date".
        /// </summary>
        public DateTime M_dtmRECORDDATE_DAT
        {
            get
            {
                // Null, which is the field's default, and empty both give MinValue.
                // Whitespace-only text is not caught and is passed on to parsing.
                if (string.IsNullOrEmpty(m_strRECORDDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // Parsed with the current culture. Unreadable text throws FormatException out
                    // of the getter, so callers reading many records can fail on a single bad
                    // value.
                    return Convert.ToDateTime(m_strRECORDDATE_DAT);
                }
            }
            set
            {
                // Written in the current culture's default format, which drops fractions of a
                // second. A read after a write returns whole seconds, and the text parses back
                // only under a compatible culture.
                m_strRECORDDATE_DAT = value.ToString();
            }
        }
        /// <summary>
        /// 最近随访时间。
        /// </summary>

        public string m_strRECORDDATE_DAT;
        /// <summary>
        /// Same rules as the record date, applied to m_strNEXTRECORDATE_DAT.
        /// </summary>
        public DateTime M_dtmNEXTRECORDATE_DAT
        {
            get
            {
                // This field is also null by default, so an untouched record reads MinValue.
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
        /// <summary>
        /// 下次随访日期。
        /// </summary>
        public string m_strNEXTRECORDATE_DAT;
        /// <summary>
        /// 随访医生姓名.
        /// </summary>
        public string m_strRECORDDOCNAME_VCHR;
        /// <summary>
        /// 随访类别
        /// </summary>
        public Int32 m_intVISITTYPE_INT;
        /// <summary>
        /// 症状.
        /// </summary>
        public string m_strDIABETESSYMPTOM_CHR;
        /// <summary>
        /// 症状-文本
        /// </summary>
        public string m_strDIABETESSYMPTOM_VCHR;
        /// <summary>
        /// 并发症.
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
        /// 体重
        /// </summary>
        public string m_strSIGN_WEIGHT_VCHR;
        /// <summary>
        /// BMI
        /// </summary>
        public string m_strSIGN_WEIGHT_BMI_VCHR;
        /// <summary>
        /// 身高
        /// </summary>
        public string m_strSIGN_HEIGHT_VCHR;
        /// <summary>
        /// 腰围
        /// </summary>
        public string m_strSIGN_WAISTLINE_VCHR;
        /// <summary>
        /// 臀围
        /// </summary>
        public string m_strSIGN_HIPLINE_VCHR;
        /// <summary>
        /// 空腹血糖
        /// </summary>
        public string m_strSIGN_FBG_VCHR;
        /// <summary>
        /// 餐后两小时血糖
        /// </summary>
        public string m_strSIGN_PBG_VCHR;
        /// <summary>
        /// 糖化血红蛋白
        /// </summary>
        public string m_strSIGN_HBAIC_VCHR;
        /// <summary>
        /// 血清总胆固醇
        /// </summary>
        public string m_strSIGN_CHOL_VCHR;
        /// <summary>
        /// 低密度脂蛋白
        /// </summary>
        public string m_strSIGN_LDLC_VCHR;
        /// <summary>
        /// 高密度脂蛋白
        /// </summary>
        public string m_strSIGN_HDLC_VCHR;
        /// <summary>
        /// 甘油三酯
        /// </summary>
        public string m_strSIGN_TG_VCHR;
        /// <summary>
        /// 尿微白蛋白
        /// </summary>
        public string m_strSIGN_MAU_VCHR;
        /// <summary>
        /// 足背动脉搏动
        /// </summary>
        public Int32 m_intSIGN_FOOTARTERY_INT;
        /// <summary>
        /// 其他
        /// </summary>
        public string m_strSIGN_OTHER_VCHR;
        /// <summary>
        /// 吸烟情况
        /// </summary>
        public string m_strSMOKING_VCHR;
        /// <summary>
        /// 饮酒情况
        /// </summary>
        public string m_strDRINKING_VCHR;
        /// <summary>
        /// 体育运动-次数
        /// </summary>
        public string m_strSPORTS_WEEK_VCHR;
        /// <summary>
        /// 体育运动-时间
        /// </summary>
        public string m_strSPORTS_MINUTE_VCHR;
        /// <summary>
        /// 饮食情况
        /// </summary>
        public string m_strFOOD_VCHR;
        /// <summary>
        /// 心理调整
        /// </summary>
        public string m_strMENTALADJUSTMENT_CHR;
        /// <summary>
        /// 遵医行为
        /// </summary>
        public string m_strFOLLOWDOC_CHR;
        /// <summary>
        /// 辅助检查.
        /// </summary>
        public string m_strASSISTCHECK_VHCR;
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
        /// 胰岛素使用情况
        /// </summary>
        public string m_strINSULIN_VCHR;
        /// <summary>
        /// 非药物治疗
        /// </summary>
        public string m_strNONDRUGTHERAPY_CHR;
        /// <summary>
        /// 低血糖反应
        /// </summary>
        public Int32 m_intHYPOGLYCEMICREACTION_INT = 0;

        /// <summary>
        /// 转诊类别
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
        /// 用药不良反应
        /// </summary>
        public string m_strAdverseDrugReactionsInfo_vchr = string.Empty;
        /// <summary>
        /// 用药不良反应 是否
        /// </summary>
        public Int32 m_intAdverseDrugReactions_int = 0;
        /// <summary>
        /// 检查时间
        /// 责任医生签名时间
        /// </summary>
        public string m_strCheckTime_dat = string.Empty;
        /// <summary>
        /// Signing time as a DateTime. The backing string starts as string.Empty, so a new record
        /// reads MinValue here as well.
        /// </summary>
        public DateTime M_dtmCheckTime_dat
        {
            get 
            {
                // Empty and null give MinValue. Whitespace-only text goes on to parsing.
                if (string.IsNullOrEmpty(m_strCheckTime_dat))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // Throws FormatException for text the current culture cannot parse.
                    return Convert.ToDateTime(m_strCheckTime_dat);
                }
            }
            // Written in the current culture's default format, with fractions of a second dropped.
            // Assigning MinValue stores a non-empty string that reads back as MinValue under the
            // same culture.
            set { m_strCheckTime_dat = value.ToString(); }
        }
        /// <summary>
        /// 操作人.
        /// </summary>
        public string m_strOPERATORID_CHR;
        /// <summary>
        /// 操作时间.
        /// </summary>
        public System.DateTime m_dtOPEATEDATE_DAT;
    }
}
