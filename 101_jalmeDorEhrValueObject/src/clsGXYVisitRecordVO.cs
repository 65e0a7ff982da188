using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 高血压随访记录表值对象.
    /// </summary>
    [Serializable()]
    public class clsGXYVisitRecordVO : clsJALMEDOR_BaseVO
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
        public string m_strINHABITANTCODE_CHR = string.Empty;
        /// <summary>
        /// 记录状态。
        /// </summary>
        public Int32 m_intSTATUS_INT = 0;

        /// <summary>
        /// Returns the instance itself, so a property-only consumer can reach the whole record.
        /// </summary>
        public clsGXYVisitRecordVO M_objGXYVisitRecord
        {
            get { return this; }
        }

        /// <summary>
        /// This record keeps its visit date as a DateTime rather than as text. There is no parsing,
        /// no culture dependence and no MinValue-for-empty rule here. The next visit date has no
        /// matching property in this class, so property-only consumers cannot see it.
        /// </summary>
        public DateTime M_dtmRECORDDATE_DAT
        {
            get
            {
                 // The field initializer sets it to DateTime.Now. A new instance therefore returns
                 // its construction time, in local time, until something is assigned, and an unset
                 // value is never MinValue.
                 return m_dtmRECORDDATE_DAT;
            }
            set
            {
                // Stored exactly as given, including its Kind and fractions of a second. Nothing
                // checks the value against the next visit date.
                m_dtmRECORDDATE_DAT = value;
            }
        }
        /// <summary>
        /// 随访类别
        /// </summary>
        public Int32 m_intVISITTYPE_INT;
        /// <summary>
        /// 最近随访时间。
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT = DateTime.Now;
        /// <summary>
        /// 下次随访日期。
        /// </summary>
        public DateTime m_dtmNEXTRECORDATE_DAT = DateTime.Now;
        /// <summary>
        /// 随访医生姓名.
        /// </summary>
        public string m_strRECORDDOCNAME_VCHR = string.Empty;
        /// <summary>
        /// 症状.
        /// </summary>
        public string m_strHYPERTENSIONSYMPTOM_CHR = string.Empty;
        /// <summary>
        /// 症状-文本
        /// </summary>
        public string m_strHYPERTENSIONSYMPTOM_VCHR = string.Empty;
        /// <summary>
        /// 并发症
        /// </summary>
        public string m_strCOMPLICATION_CHR = string.Empty;
        /// <summary>
        /// 血压-收缩压
        /// </summary>
        public Int32 m_intSIGN_BLUTDRUCK_SBP_INT;
        /// <summary>
        /// 血压-舒张压
        /// </summary>
        public Int32 m_intSIGN_BLUTDRUCK_DBP_INT;
        /// <summary>
        /// 体重
        /// </summary>
        public Int32 m_intSIGN_WEIGHT_INT;
        /// <summary>
        /// BMI
        /// </summary>
        public string m_strSIGN_WEIGHT_BMI_VCHR = string.Empty;
        /// <summary>
        /// 心率
        /// </summary>
        public Int32 m_intSIGN_HEARTRATE_INT;
        /// <summary>
        /// 脉率
        /// </summary>
        public Int32 m_intSIGN_PULSTAR_INT;
        /// <summary>
        /// 呼吸
        /// </summary>
        public Int32 m_intSIGN_BREATHE_INT;
        /// <summary>
        /// 其他
        /// </summary>
        public string m_strSIGN_OTHER_VCHR = string.Empty;
        /// <summary>
        /// 吸烟情况
        /// </summary>
        public string m_strSMOKING_VCHR = string.Empty;
        /// <summary>
        /// 饮酒情况
        /// </summary>
        public string m_strDRINKING_VCHR = string.Empty;
        /// <summary>
        /// 运动情况-次数
        /// </summary>
        public string m_strSPORTS_WEEK_VCHR = string.Empty;
        /// <summary>
        /// 运动情况-时间
        /// </summary>
        public string m_strSPORTS_MINUTE_VCHR = string.Empty;
        /// <summary>
        /// 摄入食盐情况
        /// </summary>
        public string m_strSALT_VCHR = string.Empty;
        /// <summary>
        /// 心理调整
        /// </summary>
        public string m_strMENTALADJUSTMENT_CHR = string.Empty;
        /// <summary>
        /// 遵医行为
        /// </summary>
        public string m_strFOLLOWDOC_CHR = string.Empty;
        /// <summary>
        /// 辅助检查.
        /// </summary>
        public string m_strASSISTCHECK_VHCR = string.Empty;
        /// <summary>
        /// 服药依从性
        /// </summary>
        public Int32 m_intTAKEMEDICINE_INT;
        /// <summary>
        /// 服药依从性-未服药原因
        /// </summary>
        public string m_strTAKEMEDICINE_REASON_CHR = string.Empty;
        /// <summary>
        /// 服药依从性-未服药原因-其它
        /// </summary>
        public string m_strTAKEMEDICINE_REASON_VCHR = string.Empty;
        /// <summary>
        /// 非药物治疗
        /// </summary>
        public string m_strNONDRUGTHERAPY_CHR = string.Empty;
        /// <summary>
        /// 转诊类别
        /// </summary>
        public Int32 m_intVISITCLASSIFY_INT;
        /// <summary>
        /// 医生建议.
        /// </summary>
        public string m_strDOCTORADVICE_CHR = string.Empty;
        /// <summary>
        /// 上次医生建议回复.
        /// </summary>
        public string m_strDOCTORADVICE_CHECK_CHR = string.Empty;
        /// <summary>
        /// 是否需要转诊.
        /// </summary>
        public Int32 m_intREFERRALS_INT = 0;
        /// <summary>
        /// 转诊原因-描述.
        /// </summary>
        public string m_strREFERRALSREASON_VCHR = string.Empty;
        /// <summary>
        /// 转诊原因-机构.
        /// </summary>
        public string m_strREFERRALSORGANIZ_VCHR = string.Empty;
        /// <summary>
        /// 转诊原因-目的.
        /// </summary>
        public string m_strREFERRALSAIM_CHR = string.Empty;
        /// <summary>
        /// 转诊目的-其他
        /// </summary>
        public string m_strREFERRALSAIM_VCHR = string.Empty;
        /// <summary>
        /// 录入人.
        /// </summary>
        public string m_strEntryPersonID_chr = string.Empty;
        /// <summary>
        /// 录入人姓名.
        /// </summary>
        public string m_strEntryPersonName_vchr = string.Empty;
        /// <summary>
        /// 是否接受居民健康管理服务
        /// </summary>
        public Int32 m_intACCEPTMANAGE_INT = 0;
        /// <summary>
        /// 用药不良反应
        /// </summary>
        public string m_strAdverseDrugReactionsInfo_vchr = string.Empty;
        /// <summary>
        /// 用药不良反应 是否
        /// </summary>
        public Int32 m_intAdverseDrugReactions_int = 0;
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
