using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// Report record for an EEG exam, with the same layout as the TCD report. Status is 1 for
    /// unfinished and 2 for finished, and it starts at 0, which is neither. Summary and diagnosis
    /// are held as plain text and as _XML_ strings, with nothing keeping them in step. The
    /// EEG-specific fields (direction, pre-check state, body position, consciousness, drug effect)
    /// are free-text strings without the _VCHR suffix. m_intApplyID is an int that starts at 0
    /// while the other IDs are strings.
    /// </summary>
    [Serializable]
    public class clsRIS_EEG_REPORT_VO : com.obsania.jalmeDor.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        ///报告ID,表主键
        /// </summary>
        public string m_strREPORT_ID_CHR;

        /// <summary>
        /// 最后更新日期
        /// </summary>
        public string m_strMODIFY_DAT;
        /// <summary>
        /// 检查项目医嘱ID外键
        /// </summary>
        public string m_strCARD_ID_CHR;
        /// <summary>
        /// 报告序列号
        /// </summary>
        public string m_strREPORT_NO_CHR;
        /// <summary>
        /// 病人ID外键
        /// </summary>
        public string m_strPATIENT_ID_CHR;
        /// <summary>
        /// 检查项目医嘱号
        /// </summary>
        public string m_strPATIENT_NO_CHR;
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strINPATIENT_NO_CHR;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENT_NAME_VCHR;
        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strSEX_CHR;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAGE_FLT;
        /// <summary>
        /// 检查日期
        /// </summary>
        public string m_strCHECK_DAT;
        /// <summary>
        /// 报告日期
        /// </summary>
        public string m_strREPORT_DAT;
        /// <summary>
        /// 检查科室
        /// </summary>
        public string m_strDEPT_ID_CHR;
        /// <summary>
        /// 检查科室名称
        /// </summary>
        public string m_strDEPT_NAME_VCHR;
        /// <summary>
        /// 是否是住院病人
        /// </summary>
        public int m_intIS_INPATIENT_INT;
        /// <summary>
        /// 外键床位
        /// </summary>
        public string m_strBED_ID_CHR;
        /// <summary>
        /// 床号
        /// </summary>
        public string m_strBED_NO_CHR;
        /// <summary>
        /// 结果1
        /// </summary>
        public string m_strSUMMARY1_VCHR;
        /// <summary>
        /// 结果2
        /// </summary>
        public string m_strSUMMARY2_VCHR;
        /// <summary>
        /// 报告操作员ID
        /// </summary>
        public string m_strREPORTOR_ID_CHR;
        /// <summary>
        /// 报告操作员姓名
        /// </summary>
        public string m_strREPORTOR_NAME_VCHR;
        /// <summary>
        /// 审核员ID
        /// </summary>
        public string m_strCONFIRMER_ID_CHR;
        /// <summary>
        /// 审核员姓名
        /// </summary>
        public string m_strCONFIRMER_NAME_VCHR;
        /// <summary>
        /// 1：未完成，2：已完成
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOPERATOR_ID_CHR;
        /// <summary>
        /// 摘要1XML
        /// </summary>
        public string m_strSUMMARY1_XML_VCHR;
        /// <summary>
        /// 摘要2XML
        /// </summary>
        public string m_strSUMMARY2_XML_VCHR;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strDIAGNOSE_VCHR;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strDIAGNOSE_XML_VCHR;
        /// <summary>
        /// 记录方向
        /// </summary>
        public string m_strLEFT_RIGHT;
        /// <summary>
        /// 检查前常规状态
        /// </summary>
        public string m_strBEFORE_CHECK;
        /// <summary>
        /// 体位
        /// </summary>
        public string m_strBODY_STAT;
        /// <summary>
        /// 意识
        /// </summary>
        public string m_strSENSE_STAT;
        /// <summary>
        /// 药物影响
        /// </summary>
        public string m_strDRUG_STAT;
        /// <summary>
        /// 激活后默认申请单ID
        /// </summary>
        public int m_intApplyID;
    }
}
