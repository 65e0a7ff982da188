using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// 辅助建册记录表
    /// </summary>
    [Serializable]
    public class clsBuiltCopiesRecordVO : clsJALMEDOR_BaseVO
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
        /// 户籍迁入日期
        /// </summary>
        public DateTime m_dtmRESIDEFROMDATE_DAT;

        /// <summary>
        /// 户籍详细地址
        /// </summary>
        public string m_strRESTDETAILEDPLACE_VCHR;

        /// <summary>
        /// 丈夫姓名
        /// </summary>
        public string m_strNAMEOFHUSBAND_VCHR;

        /// <summary>
        /// 丈夫户籍所在地
        /// </summary>
        public string m_strRESIDENCEOFHUSBAND_VCHR;

        /// <summary>
        /// 月经史_月经初潮
        /// </summary>
        public string m_strMENSTRUALHISTORY_INT;

        /// <summary>
        /// 月经史_行经期
        /// </summary>
        public string m_strMENSTRUALPERIOD_INT;

        /// <summary>
        /// 月经史_月经周期
        /// </summary>
        public string m_strMENSTRUALCYCLE_INT;

        /// <summary>
        /// 末次月经
        /// </summary>
        public DateTime m_dtmLASTMENSTRUALDATE_DAT;

        /// <summary>
        /// 预产期
        /// </summary>
        public DateTime m_dtmEXPECTEDDATEOFCONFINEMENT;

        /// <summary>
        /// 孕产次_孕期
        /// </summary>
        public string m_strGRAVIDITY_INT;

        /// <summary>
        /// 孕产次_产期
        /// </summary>
        public string m_strPARITY_INT;

        /// <summary>
        /// 孕产次_存活
        /// </summary>
        public string m_strSURVIVAL_INT;

        /// <summary>
        /// 孕产次_自然流产
        /// </summary>
        public string m_strSPONTANEOUSABORTION_INT;

        /// <summary>
        /// 孕产次_引产
        /// </summary>
        public string m_strINDUCEDABORTION_INT;

        /// <summary>
        /// 生育史
        /// </summary>
        public string m_strISABNORMALREPRODUCTIE;

        /// <summary>
        /// 异常生育史描述
        /// </summary>
        public string m_strABNORMALREPRODUCTIEHISTORY;

        /// <summary>
        /// 家族疾病史
        /// </summary>
        public string m_strFAMILYDISEASEHISTORY_CHR;

        /// <summary>
        /// 家族疾病史 = 其他描述
        /// </summary>
        public string m_strFAMILYDISEASEHISTORYOTHER;

        /// <summary>
        /// 本次妊娠异常情况
        /// </summary>
        public string m_strPREGNANCYABNORMALITY;

        /// <summary>
        /// 本次妊娠异常情况 = 其他描述
        /// </summary>
        public string m_strPREGNANCYABNORMALITYOTHER;

        /// <summary>
        /// 个人疾病史
        /// </summary>
        public string m_strDISEASEHISTORY_CHR;

        /// <summary>
        /// 个人疾病史 = 其他描述
        /// </summary>
        public string m_strDISEASEHISTORYOTHER_VCHR;

        /// <summary>
        /// 舒张压
        /// </summary>
        public string m_strDIASTOLICPRESSURE_INT;

        /// <summary>
        /// 收缩压
        /// </summary>
        public string m_strSYSTOLICPRESSURE_INT;

        /// <summary>
        /// 身高
        /// </summary>
        public string m_strHEIGHT_INT;

        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWEIGHT_INT;

        /// <summary>
        /// 心脏听诊
        /// </summary>
        public string m_strHEART_VCHR;

        /// <summary>
        /// 肺部听诊
        /// </summary>
        public string m_strLUNG_VCHR;

        /// <summary>
        /// 肝脏
        /// </summary>
        public string m_strLIVER_VCHR;

        /// <summary>
        /// 肾脏
        /// </summary>
        public string m_strKIDNEY_VCHR;

        /// <summary>
        /// 妇科检查 - 外阴
        /// </summary>
        public string m_strVULVASEXAMINATION_VCHR;

        /// <summary>
        /// 妇科检查 - 阴道
        /// </summary>
        public string m_strVAGIANLEXAMINATION_VCHR;

        /// <summary>
        /// 妇科检查 - 宫颈
        /// </summary>
        public string m_strCERVISEXAMINATION_VCHR;

        /// <summary>
        /// 妇科检查 - 宫体
        /// </summary>
        public string m_strCORPUSEXAMINATION_VCHR;

        /// <summary>
        /// 妇科检查 - 附件
        /// </summary>
        public string m_strANNEXEXAMINATION_VCHR;

        /// <summary>
        /// 辅助检查-妇女血红蛋白值
        /// </summary>
        public string m_strMATERNALHEMACHROME;

        /// <summary>
        /// 辅助检查-妇女血型
        /// </summary>
        public string m_strMATERNALBLOODTYPE_CHR;

        /// <summary>
        /// 辅助检查-妇女MCV
        /// </summary>
        public string m_strMATERNALMCV_INT;

        /// <summary>
        /// 辅助检查-妇女MCH
        /// </summary>
        public string m_strMATERNALMCH_INT;

        /// <summary>
        /// 辅助检查-丈夫血型
        /// </summary>
        public string m_strHUSBANDBLOODTYPE_CHR;

        /// <summary>
        /// 辅助检查-丈夫MCV
        /// </summary>
        public string m_strHUSBANDMCV_INT;

        /// <summary>
        /// 辅助检查-丈夫MCH
        /// </summary>
        public string m_strHUSBANDMCH_INT;

        /// <summary>
        /// ＨＩＶ初筛
        /// </summary>
        public string m_strHIVSCREENING_CHR;

        /// <summary>
        /// 辅助检查-尿蛋白
        /// </summary>
        public string m_strURINEPROTEIN_VCHR;

        /// <summary>
        /// 辅助检查-白带(悬滴)
        /// </summary>
        public string m_strLEUCORRHEANORMAL_VCHR;

        /// <summary>
        /// 其他-妊娠试验
        /// </summary>
        public string m_strPREGNANCY_INT;

        /// <summary>
        /// 其他-指导意见
        /// </summary>
        public string m_strGUIDEIDEA_CHR;

        /// <summary>
        /// 其他-指导意见— — 其他描述
        /// </summary>
        public string m_strGUIDEIDEAOTHER_VCHR;

        /// <summary>
        /// 孕期高危筛查
        /// </summary>
        public string m_strCSHIGHRISK_CHR;

        /// <summary>
        /// 孕期高危筛查 - 是   --  原因
        /// </summary>
        public string m_strCSHIGHRISKYB_VCHR;

        /// <summary>
        /// 孕期高危筛查 - 否   --  原因
        /// </summary>
        public string m_strCSHIGHRISKYZ_VCHR;

        /// <summary>
        /// 转诊
        /// </summary>
        public string m_strZYJCYZ_INT;

        /// <summary>
        /// 转诊 - 建卡医院
        /// </summary>
        public string m_strJCYZ_VCHR;

        /// <summary>
        /// 建卡本日期
        /// </summary>
        public DateTime m_dtmDATEOFBUILDINGABOOK_DAT;

        /// <summary>
        /// 建卡本单位
        /// </summary>
        public string m_strUNITOFBUILDINGABOOK_VCHR;

        /// <summary>
        /// 建卡本人
        /// </summary>
        public string m_strPERSONOFBUILDINGABOOK;

        /// <summary>
        /// 检查结果 - HIV
        /// </summary>
        public string m_strJCYZHIV_VCHR;

        /// <summary>
        /// 检查结果 - 梅毒
        /// </summary>
        public string m_strJCYZRPR_VCHR;

        /// <summary>
        /// 检查结果 - 乙肝
        /// </summary>
        public string m_strJCYZHBV_VCHR;

        /// <summary>
        /// 检查结果 - 贫血筛查
        /// </summary>
        public string m_strJCYZTSSC_VCHR;

        /// <summary>
        /// 检查结果 - 尿常规筛查
        /// </summary>
        public string m_strJCYZCQSC_VCHR;

        /// <summary>
        /// 检查结果 - 尿常规筛查
        /// </summary>
        public string m_strJCYZCQZD_VCHR;

        /// <summary>
        /// 检查结果 - HIV
        /// </summary>
        public string m_strJCJGHIV_VCHR;

        /// <summary>
        /// 检查结果 - 梅毒
        /// </summary>
        public string m_strJCJGRPR_VCHR;

        /// <summary>
        /// 检查结果 - 乙肝
        /// </summary>
        public string m_strJCJGHBV_VCHR;

        /// <summary>
        /// 检查结果 - 贫血筛查
        /// </summary>
        public string m_strJCJGTSSC_VCHR;

        /// <summary>
        /// 检查结果 - 尿常规筛查
        /// </summary>
        public string m_strJCJGCQSC_VCHR;

        /// <summary>
        /// 检查结果 - 尿常规筛查
        /// </summary>
        public string m_strJCJGCQZD_VCHR;

        /// <summary>
        /// 操作者ID
        /// </summary>
        public string m_strOPERATORID_CHR;

        /// <summary>
        /// 户籍详细地址 - 省
        /// </summary>
        public string m_strRESTPLACEPROVINCE_VCHR;

        /// <summary>
        /// 户籍详细地址 - 市
        /// </summary>
        public string m_strRESTPLACECITY_VCHR;

        /// <summary>
        /// 户籍详细地址 - 县
        /// </summary>
        public string m_strRESTPLACECOUNTY_VCHR;

        /// <summary>
        /// 户籍详细地址 - 乡
        /// </summary>
        public string m_strRESTPLACETOWN_VCHR;

        /// <summary>
        /// 户籍详细地址 - 村
        /// </summary>
        public string m_strRESTPLACEVILLAGE_VCHR;

        /// <summary>
        /// 户籍详细地址 - 门牌
        /// </summary>
        public string m_strRESTPLACEHAUSNUMMER_VCHR;

        /// <summary>
        /// 户籍详细地址 - 户号
        /// </summary>
        public string m_strRESTPLACEROOM_VCHR;

        /// <summary>
        /// 丈夫户籍所在地 - 省
        /// </summary>
        public string m_strZFHKPROVINCE_VCHR;

        /// <summary>
        /// 丈夫户籍所在地 - 市
        /// </summary>
        public string m_strZFHKCITY_VCHR;

        /// <summary>
        /// 丈夫户籍所在地 - 县
        /// </summary>
        public string m_strZFHKCOUNTY_VCHR;

        /// <summary>
        /// 丈夫户籍所在地 - 乡
        /// </summary>
        public string m_strZFHKTOWN_VCHR;

        /// <summary>
        /// 丈夫户籍所在地 - 村
        /// </summary>
        public string m_strZFHKVILLAGE_VCHR;

        /// <summary>
        /// 丈夫户籍所在地 - 门牌
        /// </summary>
        public string m_strZFHKHAUSNUMMER_VCHR;

        /// <summary>
        /// Returns this same instance, not a copy, so edits through it change the record itself.
        /// Tools that list properties, such as TypeDescriptor, see only this and M_strGravidity,
        /// because every other member here is a public field. The DateTime fields, such as the
        /// residence date, last menstrual date, expected confinement date and book date, read as
        /// DateTime.MinValue when never set. Nothing here computes the expected date from the last
        /// menstrual date.
        /// </summary>
        public clsBuiltCopiesRecordVO M_BuiltCopiesRecordVO
        {
            get { return this; }
        }

        /// <summary>
        /// Gravidity exactly as stored. It is not parsed, so it may be null, empty or non-numeric
        /// despite the _INT suffix. The same holds for every string-typed _INT field above. The
        /// same m_strGRAVIDITY_INT field also appears in the prenatal, delivery and postpartum
        /// records, so string comparisons between them only match when the text is written the same
        /// way.
        /// </summary>
        public string M_strGravidity
        {
            get { return m_strGRAVIDITY_INT; }
        }
        #endregion
    }
}
