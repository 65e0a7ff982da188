/*
 * Holds one follow-up record for a disabled resident as serializable public fields, plus three
 * read-only properties exposing the key, the follow-up date as text and the object itself. Being
 * properties rather than fields, those three are what property-based binding and reflection see.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Numeric fields start at 0 and DateTime fields at DateTime.MinValue until assigned, so an
    /// unset blood pressure or next follow-up date reads as a real-looking value rather than null.
    /// </summary>
    [Serializable()]
    public class clsDisabledFollowUpRecord_VO : clsJALMEDOR_BaseVO
    {

        #region 成员变量
        //自增索引
        public long m_lngSEQID_INT;
        //个人编号
        public string m_strINHABITANTCODE_CHR;
        //状态 0 10001
        public int m_intSTATUS_INT;
        //主要残疾
        public string m_strMAJORDISABILITY_CHR;
        //次要残疾
        public string m_strMULTIPLEDISABILITY_CHR;
        //残疾程度
        public string m_strDISABILITYDEGREE_CHR;
        //日期 10002
        public DateTime m_dtmFOLLOWUPDATE_DAT;
        //随访方式 10003
        public string m_strFOLLOWUPMETHOD_CHR;
        //血压
        public float m_fltSYSTOLICPRESSURE_INT;
        //血压
        public float m_fltDIASTOLICPRESSURE_INT;
        //体重
        public float m_fltWEIGHT_INT;
        //心率
        public int m_intHEARTRATE_INT;
        //检查情况 备注
        public string m_strCHECKUPOTHER_VCHR;
        //社区康复服务情况:签名
        public string m_strREHABILITATIONSERVICECONDITION;
        //社区康复服务情况 备注
        public string m_strREHABILITATIONSERVICEOTHER;
        //转诊原因：备注
        public string m_strREFERRALSERVICEREASON_VCHR;
        //转诊处理情况 转诊原因 10005
        public string m_strREFERRALDISPOSITON_VCHR;
        //功能训练：训练次数
        public int m_intFUNCTIONALTRANININGNUMPERMON;
        //功能训练：时间
        public float m_fltFUNCTIONALTRANININGMINPERTIME;
        //功能训练：场地
        public string m_strTRAININGGROUND_CHR;
        //功能训练：训练结果评定值
        public float m_fltTRAININGASSESSMENTSCORE_INT;
        //康复目标 10006
        public string m_strREHABILITATIONGOAL_CHR;
        //康复目标 备注
        public string m_strREHABILITATIONGOAOTHER_VCHR;
        //训练效果 10007
        public string m_strTRAININGEFFECT_CHR;
        //依从性
        public string m_strCOMPLICANCE_CHR;
        //随访评估
        public string m_strFOLLOWUPEVALUATION_CHR;
        //下次随访日期
        public DateTime m_dtmNEXTFOLLOWUPDATE_DAT;
        //家属签字
        public string m_strFAMILIESSIGNATURE_VCHR;
        //巡访医生签字
        public string m_strFOLLOWUPDOCTORNAME_VCHR;
        //操作员
        public string m_strOPERATORID_CHR;

        /// <summary>
        /// Returns the long key even though the name says int.
        /// </summary>
        public long M_intseqid
        {
            get { return m_lngSEQID_INT; }
        }

        public string M_strFollowUpDate
        {
            // ToShortDateString follows the current thread culture, so the text layout differs
            // between machines, and an unset date formats as day one of year 1 rather than empty.
            get { return m_dtmFOLLOWUPDATE_DAT.ToShortDateString(); }
        }

        public clsDisabledFollowUpRecord_VO M_FollowUpRecord
        {
            // Returns this instance, not a copy, so edits made through the property change the
            // record itself.
            get { return this; }
        }
        #endregion


    }
}
