/*
 * Records one follow-up visit for a resident as a serializable value object on clsJALMEDOR_BaseVO.
 * Every string starts as string.Empty, including all vitals and lab values, so unset fields read
 * as empty instead of null and numeric checks are left to callers. Three dates are kept as strings
 * behind DateTime properties: the visit, the next visit and the monitoring time. Those properties
 * turn empty into DateTime.MinValue, parse any other text with Convert.ToDateTime, and store
 * value.ToString() on write.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsTNBVisitRecordVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 纳入编号
        /// </summary>
        public long m_lngSEQID_INT = 0;
        public string m_strINHABITANTCODE_CHR = string.Empty; // 健康档案编码
        public string m_strRECORDDATE_DAT = string.Empty;//随访时间
        public string m_strNEXTRECORDATE_DAT = string.Empty; // 下次随访时间
        public string m_strRECORDDOCNAME_VCHR = string.Empty;//随访医师／护士签名
        public string m_strDIABETESSYMPTOM_CHR = string.Empty;//糖尿病症状
        public string m_strDIABETESSYMPTOM_VCHR = string.Empty;//症状或无症状描述
        public string m_strCOMPLICATION_CHR = string.Empty;//发生并发症

        /// <summary>
        /// Blood pressure, weight and lab readings are strings here, so a reading of 130 is stored
        /// as the text "130" and must be parsed before any numeric comparison.
        /// </summary>
        public string m_strSIGN_BLUTDRUCK_SBP_VCHR = string.Empty;//血压 收缩压
        public string m_strSIGN_BLUTDRUCK_DBP_VCHR = string.Empty;//血压 舒张压
        public string m_strSIGN_WEIGHT_VCHR = string.Empty;//症状体征 体重
        public string m_strSIGN_WEIGHT_BMI_VCHR = string.Empty;//症状体征 BMI
        public string m_strSIGN_HEIGHT_VCHR = string.Empty;//症状体征 身高
        public string m_strSIGN_WAISTLINE_VCHR = string.Empty;//症状体征 腰围
        public string m_strSIGN_HIPLINE_VCHR = string.Empty;//症状体征 臀围
        public string m_strSIGN_FBG_VCHR = string.Empty;//症状体征 FBG
        public string m_strSIGN_PBG_VCHR = string.Empty;//症状体征 PBG
        public string m_strSIGN_HBAIC_VCHR = string.Empty;//症状体征 HBA1C
        public string m_strSIGN_CHOL_VCHR = string.Empty;//症状体征 CHOL
        public string m_strSIGN_LDLC_VCHR = string.Empty;//症状体征 LDLC
        public string m_strSIGN_HDLC_VCHR = string.Empty;//HDLC
        public string m_strSIGN_TG_VCHR = string.Empty;//TG
        public string m_strSIGN_MAU_VCHR = string.Empty;//MAU
        public string m_strSIGN_OTHER_VCHR = string.Empty;//其它
        public int m_intSTATUS_INT = 0;// 状态
        public int m_intVISITTYPE_INT = 0;//随访方式
        /// <summary>
        /// The only int field without an initializer; it still starts at 0, as all C# int fields
        /// do.
        /// </summary>
        public int m_intSIGN_FOOTARTERY_INT;
        public string m_strSMOKING_VCHR = string.Empty;//吸烟情况
        public string m_strDRINKING_VCHR = string.Empty;//饮酒情况
        public string m_strSPORTS_WEEK_VCHR = string.Empty;//每周体育锻炼
        public string m_strSPORTS_MINUTE_VCHR = string.Empty;//每次体育锻炼
        public string m_strFOOD_VCHR = string.Empty;//主食摄入情况
        public string m_strMENTALADJUSTMENT_CHR = string.Empty;//心里调整
        public string m_strFOLLOWDOC_CHR = string.Empty;//遵医行为
        public string m_strASSISTCHECK_VHCR = string.Empty;//辅助检查
        /// <summary>
        /// An int despite the CHR suffix.
        /// </summary>
        public int m_intTAKEMEDICINE_CHR = 0;//服药情况
        public string m_strTAKEMEDICINE_REASON_CHR = string.Empty;//漏服避错药及原因
        public string m_strTAKEMEDICINE_REASON_VCHR = string.Empty;//原因描述
        public string m_strINSULIN_VCHR = string.Empty;//胰岛素注射表
        public string m_strNONDRUGTHERAPY_CHR = string.Empty;//非药物治疗
        public int m_intHYPOGLYCEMICREACTION_INT = 0;//低血糖反应
        public int m_intVISITCLASSIFY_INT = 0;//分类
        public string m_strDOCTORADVICE_CHR = string.Empty;//医生建议
        public string m_strDOCTORADVICE_CHECK_CHR = string.Empty;//建议检查内容
        public int m_intREFERRALS_INT = 0;//根据随访情况建议转诊
        public string m_strREFERRALSREASON_VCHR = string.Empty; //转诊原因
        public string m_strREFERRALSORGANIZ_VCHR = string.Empty;//机构
        public string m_strREFERRALSAIM_CHR = string.Empty;//希望解决问题
        public string m_strREFERRALSAIM_VCHR = string.Empty;//希望解决问题描述
        public int m_intACCEPTMANAGE_INT = 0;//本次随访 是不是接受下次管理
        public string m_strEntryPersonName_vchr = string.Empty;//随防记录人签字
        public int m_intAdverseDrugReactions_int = 0;//不良反应
        public string m_strAdverseDrugReactionsInfo_vchr = string.Empty;
        public string m_strCheckTime_dat = string.Empty;//监测时间
        public string m_strOPERATORID_CHR = string.Empty;//操作员
        /// <summary>
        /// A plain DateTime with no string twin or converting property; it stays at
        /// DateTime.MinValue until set.
        /// </summary>
        public DateTime m_dtOPEATEDATE_DAT;// 操作日期
        public string m_strFOLLOWUPIDEA_VCHR = string.Empty; // 随访意见
        public string m_strFAMILIESSIGNATURE_VCHR = string.Empty;// 家属签名
       

        /// <summary>
        /// A read-write wrapper over m_lngSEQID_INT with no checks.
        /// </summary>
        public long M_lngSEQID_int
        {
            get { return m_lngSEQID_INT; }
            set { m_lngSEQID_INT = value; }
        }

        /// <summary>
        /// Returns this instance itself, so edits made through it change this record.
        /// </summary>
        public clsTNBVisitRecordVO M_objTNBVisitRecord
        {
            get { return this; }
        }

        /// <summary>
        /// 随访时间
        /// </summary>
        public DateTime M_dtmRECORDDATE_DAT
        {
            get
            {
                // Because the fields start as string.Empty, a new record reads DateTime.MinValue
                // here instead of throwing.
                if (string.IsNullOrEmpty(m_strRECORDDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    // Parses with the current culture. Text written under one culture can throw
                    // FormatException, or give a different day, when read under another.
                    return Convert.ToDateTime(m_strRECORDDATE_DAT);
                }
            }
            // Writes the culture's general date-and-time text, which is never empty. Even
            // DateTime.MinValue stored this way is read back through Convert.ToDateTime, not the
            // empty check.
            set { m_strRECORDDATE_DAT = value.ToString(); }
        }

        /// <summary>
        /// 下次随访时间
        /// </summary>
        public DateTime M_dtmNEXTRECORDATE_DAT
        {
            get
            {
                // Same empty-to-MinValue rule as the visit date.
                if (string.IsNullOrEmpty(m_strNEXTRECORDATE_DAT))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Convert.ToDateTime(m_strNEXTRECORDATE_DAT);
                }
            }
            set { m_strNEXTRECORDATE_DAT = value.ToString(); }
        }

        /// <summary>
        /// 监测时间
        /// </summary>
        public DateTime M_dtmCheckTime_dat
        {
            get
            {
                // Same rule for the monitoring time, which is otherwise held only as the string
                // m_strCheckTime_dat.
                if (string.IsNullOrEmpty(m_strCheckTime_dat))
                {
                    return DateTime.MinValue;
                }
                else
                {
                    return Convert.ToDateTime(m_strCheckTime_dat);
                }
            }
            set { m_strCheckTime_dat = value.ToString(); }
        }
    }
}
