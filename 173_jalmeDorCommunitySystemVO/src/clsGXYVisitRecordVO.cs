using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Hypertension visit record. Dates are real DateTime fields and the blood-pressure and rate
    /// signs are ints, unlike the string-backed diabetes and coronary visit VOs.
    /// </summary>
    [Serializable]
    public class clsGXYVisitRecordVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 纳入编号
        /// </summary>
        public long m_lngSEQID_INT = 0;
        public string m_strINHABITANTCODE_CHR = string.Empty; // 健康档案编码
        public int m_intSTATUS_INT = 0; // 状态
        /// <summary>
        /// 随访时间
        /// </summary>
        public DateTime m_dtmRECORDDATE_DAT = DateTime.Now;
        /// <summary>
        /// 下次随访时间
        /// </summary>
        public DateTime m_dtmNEXTRECORDATE_DAT = DateTime.Now;
        /// <summary>
        /// 随访医师签名
        /// </summary>
        public string m_strRECORDDOCNAME_VCHR = string.Empty;//随访医师／护士签名
        /// <summary>
        /// 随访方式
        /// </summary>
        public int m_intVISITTYPE_INT = 0;
        /// <summary>
        /// 高血压症状
        /// </summary>
        public string m_strHYPERTENSIONSYMPTOM_CHR = string.Empty;//高血压症状
        public string m_strHYPERTENSIONSYMPTOM_VCHR = string.Empty;//症状或无症状描述
        /// <summary>
        /// 发生并发症
        /// </summary>
        public string m_strCOMPLICATION_CHR = string.Empty;//发生并发症
        /// <summary>
        /// 血压 收缩压
        /// </summary>
        public int m_intSIGN_BLUTDRUCK_SBP_INT = 0;//血压 收缩压
        /// <summary>
        /// 血压 舒张压
        /// </summary>
        public int m_intSIGN_BLUTDRUCK_DBP_INT = 0;//血压 舒张压
        /// <summary>
        /// 症状体征 体重
        /// </summary>
        public float m_intSIGN_WEIGHT_INT = 0;
        /// <summary>
        /// 症状体征 BMI
        /// </summary>
        public string m_strSIGN_WEIGHT_BMI_VCHR = string.Empty;
        /// <summary>
        /// 症状体征 心率
        /// </summary>
        public int m_intSIGN_HEARTRATE_INT = 0;
        /// <summary>
        /// 症状体征 脉搏
        /// </summary>
        public int m_intSIGN_PULSTAR_INT = 0;
        /// <summary>
        /// 症状体征 呼吸
        /// </summary>
        public int m_intSIGN_BREATHE_INT = 0;
        public string m_strSIGN_OTHER_VCHR = string.Empty;// 症状体征 其它

        /// <summary>
        /// Lifestyle entries are free strings, so the weekly and per-session exercise amounts need
        /// parsing before any sum.
        /// </summary>
        public string m_strSMOKING_VCHR = string.Empty;
        public string m_strDRINKING_VCHR = string.Empty;// 生活方式 饮酒
        public string m_strSPORTS_WEEK_VCHR = string.Empty;// 生活方式 运动量 每周
        public string m_strSPORTS_MINUTE_VCHR = string.Empty;// 生活方式 运动量 每次
        public string m_strSALT_VCHR = string.Empty;// 生活方式 摄盐情况
        public string m_strMENTALADJUSTMENT_CHR = string.Empty;// 心理调整
        public string m_strFOLLOWDOC_CHR = string.Empty;// 遵医行为
        public string m_strASSISTCHECK_VHCR = string.Empty;// 辅助检查
        /// <summary>
        /// 服药情况
        /// </summary>
        public int m_intTAKEMEDICINE_INT = 0;
        public string m_strTAKEMEDICINE_REASON_CHR = string.Empty;// 漏服避错药及原因
        public string m_strTAKEMEDICINE_REASON_VCHR = string.Empty;// 原因描述
        public string m_strNONDRUGTHERAPY_CHR = string.Empty;// 非药物治疗
        /// <summary>
        /// Classification, referral and accept-manage codes all start at 0 until set.
        /// </summary>
        public int m_intVISITCLASSIFY_INT = 0;// 分类
        public string m_strDOCTORADVICE_CHR = string.Empty;// 医生建议
        public string m_strDOCTORADVICE_CHECK_CHR = string.Empty;// 建议检查内容
        public int m_intREFERRALS_INT = 0;// 根据随访情况建议转诊
        public string m_strREFERRALSREASON_VCHR = string.Empty; // 转诊原因
        public string m_strREFERRALSORGANIZ_VCHR = string.Empty;// 机构
        public string m_strREFERRALSAIM_CHR = string.Empty;// 希望解决问题
        public string m_strREFERRALSAIM_VCHR = string.Empty;// 希望解决问题描述
        public int m_intACCEPTMANAGE_INT = 0;// 本次随访 是不是接受下次管理
        /// <summary>
        /// 随防记录人签字
        /// </summary>
        public string m_strEntryPersonID_chr = string.Empty;
        /// <summary>
        /// Set on its own, with nothing here tying it to m_strEntryPersonID_chr.
        /// </summary>
        public string m_strEntryPersonName_vchr = string.Empty;
        /// <summary>
        /// 不良反应
        /// </summary>
        public int m_intAdverseDrugReactions_int = 0;
        public string m_strAdverseDrugReactionsInfo_vchr = string.Empty;
        public string m_strFOLLOWUPIDEA_VCHR = string.Empty;// 随访意见描述
        public string m_strFAMILIESSIGNATURE_VCHR = string.Empty;// 家属签名
        /// <summary>
        /// Operator id starts null and the operation date at DateTime.MinValue, while the fields
        /// above start empty or at DateTime.Now.
        /// </summary>
        public string m_strOPERATORID_CHR;//操作员
        public DateTime m_dtOPEATEDATE_DAT;// 操作日期

        /// <summary>
        /// Reads and writes the seq id field directly, with no check.
        /// </summary>
        public long M_lngSEQID_int
        {
            get { return m_lngSEQID_INT; }
            set { m_lngSEQID_INT = value; }
        }

        /// <summary>
        /// Returns this object, so code that reads properties can reach the whole record.
        /// </summary>
        public clsGXYVisitRecordVO M_objGXYVisitRecord
        {
            get { return this; }
        }

        /// <summary>
        /// 随访时间
        /// </summary>
        public DateTime M_dtmRECORDDATE_DAT
        {
            // Reads the field directly. Because the field starts at DateTime.Now, a new object
            // reports its creation time as the visit date, not DateTime.MinValue.
            get
            {
                return m_dtmRECORDDATE_DAT;
            }
            set
            {
                m_dtmRECORDDATE_DAT = value;
            }
        }

    }
}
