namespace jalmeDor.Emr.ValueObject
{
    using System;

    /// <summary>
    /// 儿童入院评估（护理体检表）
    /// </summary>
    [Serializable]
    public class clsChildInpatienteValuate_VO : clsTrackRecordContent
    {
        /// <summary>
        /// Every field except the nurse-sign date is a string that starts empty, so blank means not
        /// filled in. Coded choices and free text share the same type, and this class places no
        /// limit on their values. The nurse-sign date defaults to DateTime.MinValue.
        /// </summary>
        public string m_strINHJALRIRIAMETHOD = string.Empty;/// <summary>
        /// 入院方式
        /// </summary>

        public string m_strINHJALRIRIADIAGNOSE = string.Empty;/// <summary>
        /// 入院诊断
        /// </summary>

        public string m_strSENSITIVEHISTORY = string.Empty;/// <summary>
        /// 过敏史
        /// </summary>

        public string m_strSENSITIVEBY = string.Empty;

        public string m_strSYMPTOM = string.Empty;

        public string m_strEDUCATIONDEGREE = string.Empty;/// <summary>
        /// 文化程度
        /// </summary>

        public string m_strPAYMENTMETHOD = string.Empty;/// <summary>
        /// 支付方式
        /// </summary>

        public string m_strINFOSOURCE = string.Empty;/// <summary>
        /// 信息来源
        /// </summary>

        public string m_strINFOSOURCE_OTHER = string.Empty;/// <summary>
        /// 信息来源
        /// </summary>

        public string m_strBITESUP = string.Empty;

        public string m_strAPPETITE = string.Empty;

        public string m_strORALMUCOSA = string.Empty;

        /// <summary>
        /// A base value is paired with an _OTHER field, as with urine and info source; the pair is
        /// stored as two independent strings.
        /// </summary>
        public string m_strSKIN = string.Empty;/// <summary>
        /// 皮肤
        /// </summary>

        public string m_strSKIN_OTHER = string.Empty;/// <summary>
        /// 皮肤
        /// </summary>

        public string m_strWOUNDPOSITION = string.Empty;

        /// <summary>
        /// The wound range is free text alongside its position, with no numeric form or unit fixed
        /// here.
        /// </summary>
        public string m_strWOUNDRANG = string.Empty;

        public string m_strBEDSOREPOSITION = string.Empty;

        /// <summary>
        /// Like the wound range, the bedsore range is text and starts empty.
        /// </summary>
        public string m_strBEDSORERANG = string.Empty;/// <summary>
        /// 压疮范围
        /// </summary>

        public string m_strDRAINTYPE = string.Empty;/// <summary>
        /// 引流类型
        /// </summary>

        public string m_strDRAINPOSITION = string.Empty;/// <summary>
        /// 引流管置入部位
        /// </summary>

        public string m_strCOUGHACHE = string.Empty;/// <summary>
        /// 咳嗽
        /// </summary>

        public string m_strRUNNINGNOSE = string.Empty;

        public string m_strSNUFFLE = string.Empty;

        public string m_strTHREEDEPRESSIONSSIGN = string.Empty;/// <summary>
        /// 三凹征
        /// </summary>

        public string m_strPHLEGM = string.Empty;/// <summary>
        /// 痰
        /// </summary>

        public string m_strPHLEGMCOLOR = string.Empty;/// <summary>
        /// 痰
        /// </summary>

        public string m_strMICTURATE = string.Empty;/// <summary>
        /// 小便
        /// </summary>

        public string m_strMICTURATE_OTHER = string.Empty;/// <summary>
        /// 小便
        /// </summary>

        public string m_strDEFECATETIMES = string.Empty;/// <summary>
        /// 大便
        /// </summary>

        public string m_strDEFECATEBYTIMES = string.Empty;/// <summary>
        /// 大便
        /// </summary>

        public string m_strDEFECATEBYDAYS = string.Empty;/// <summary>
        /// 大便
        /// </summary>

        public string m_strDEJECTAQUALE = string.Empty;/// <summary>
        /// 大便
        /// </summary>

        public string m_strSELFSOLVE = string.Empty;/// <summary>
        /// 大便
        /// </summary>

        public string m_strLIMBSACTIVITY = string.Empty;/// <summary>
        /// 肢体活动
        /// </summary>

        public string m_strLIMBSACTIVITY_POSITION = string.Empty;/// <summary>
        /// 肢体活动
        /// </summary>

        public string m_strSLEEP = string.Empty;/// <summary>
        /// 睡眠
        /// </summary>

        public string m_strWEIGHT = string.Empty;/// <summary>
        /// 体重
        /// </summary>

        public string m_strHEIGHT = string.Empty;/// <summary>
        /// 身高
        /// </summary>

        public string m_strCONSCIOUSNESS = string.Empty;/// <summary>
        /// 意识状态
        /// </summary>

        public string m_strACHEPOSITION = string.Empty;/// <summary>
        /// 疼痛
        /// </summary>

        public string m_strACHEFORLONG = string.Empty;/// <summary>
        /// 疼痛
        /// </summary>

        public string m_strTWITCHPOSITION = string.Empty;/// <summary>
        /// 抽搐
        /// </summary>

        public string m_strOTHER = string.Empty;
        public string m_strMANDUCATIONDIFF = string.Empty;/// <summary>
        /// 咀嚼
        /// </summary>

        public string m_strDEGLUTITIONDIFF = string.Empty;/// <summary>
        /// 吞咽
        /// </summary>

        public string m_strPHLEGMISWATERY = string.Empty;/// <summary>
        ///有痰是稀是稠
        /// </summary>

        public string m_strMICTURATEMEASURE = string.Empty;/// <summary>
        /// 尿量
        /// </summary>

        public string m_strDEJECTYPE = string.Empty;/// <summary>
        /// 大便颜色
        /// </summary>
        public string m_strANHELATIONAFTERSPORT = string.Empty;/// <summary>
        /// 运动后气喘
        /// </summary>
        public string m_strLANGUOR = string.Empty;/// <summary>
        /// 乏力
        /// </summary>
        public DateTime m_dtmMMASTERNURSESIGNDATE = DateTime.MinValue;
    }
}
