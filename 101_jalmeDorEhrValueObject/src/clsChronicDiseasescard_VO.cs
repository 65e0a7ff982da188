using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 慢病疾病卡值对象.
    /// </summary>
    [Serializable()]
    public class clsChronicDiseasescard_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 主项序号
        /// </summary>
        public Int64 m_strSEQID_INT = 0;
        /// <summary>
        /// 慢病类别
        /// </summary>
        public string m_strCLASS_CHR;
        /// <summary>
        /// 编号
        /// </summary>
        public string m_strNUMBER_VCHR;
        /// <summary>
        /// 家庭编码
        /// </summary>
        public string m_strHOUSEHOLD_CHR;
        /// <summary>
        /// 病人编号
        /// </summary>
        public string m_strPATIENTCARDID_CHR;
        /// <summary>
        /// 病人编码
        /// </summary>
        public string m_strPatientId;
        /// <summary>
        /// 门诊编号
        /// </summary>
        public string m_strInPATIENTID_CHR;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string m_strIDENTITYCARD_CHR;
        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPATIENTNAME_VCHR;
        /// <summary>
        /// 性别
        /// </summary>
        public int m_intSEX_INT = 0;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex_int;
        /// <summary>
        /// 民族
        /// </summary>
        public int m_strNATION_INT = 0;
        /// <summary>
        /// 民族
        /// </summary>
        public string m_strNation_int;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBIRTHDATE_DAT;
        /// <summary>
        /// 文化程度
        /// </summary>
        public int m_intCULTURE_INT = 0;
        /// <summary>
        /// 文化程度
        /// </summary>
        public string m_strCulture_int;
        /// <summary>
        /// 居住地街
        /// </summary>
        public string m_strPATIENTSTREET_VCHR;
        /// <summary>
        /// 居住地村
        /// </summary>
        public string m_strPATIENTVILLAGE_VCHR;
        /// <summary>
        /// 门牌号码
        /// </summary>
        public string m_strPATIENTHOUSENUMBER_VCHR;
        /// <summary>
        /// 邮编
        /// </summary>
        public string m_strPOSTCODE_CHR;
        /// <summary>
        /// 联系电话
        /// </summary>
        public string m_strPATIENTLINKTEL_CHR;
        /// <summary>
        /// 病人职业
        /// </summary>
        public int m_intPATIENTPROFESSION_INT = 0;
        /// <summary>
        /// 病人职业
        /// </summary>
        public string m_strPATIENTPROFESSION_INT;
        /// <summary>
        /// 工作单位
        /// </summary>
        public string m_strWORKPLACE_VCHR;
        /// <summary>
        /// 诊断依据
        /// </summary>
        public string m_strDIAGNOSISBASIS_CHR;
        /// <summary>
        /// 诊断医院或科室
        /// </summary>
        public int m_intDIAGNOSISHOS_INT = 0;
        /// <summary>
        /// 诊断医院或科室
        /// </summary>
        public string m_strDIAGNOSISHOS_INT;
        /// <summary>
        /// 诊断日期
        /// </summary>
        public string m_strDIAGNOSISDATE_DAT;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strDEATHREASON_VCHR;
        /// <summary>
        /// 死亡时间
        /// </summary>
        public string m_strDEATHDATE_DAT;
        /// <summary>
        /// 报告单位
        /// </summary>
        public string m_strREPORTUNIT_VCHR;
        /// <summary>
        /// 报告医生
        /// </summary>
        public string m_strREPORTDOC_CHR;
        /// <summary>
        /// 报告医生
        /// </summary>
        public string m_strReportDocName;
        /// <summary>
        /// 报告日期
        /// </summary>
        public string m_strREPORTDATE_DAT;
        /// <summary>
        /// 初步诊断病史
        /// </summary>
        public string m_strPREVIOUSDIAGNOSIS_VCHR;
        /// <summary>
        /// 初步诊断病史时间
        /// </summary>
        public string m_strPREVIOUSDIAGNOSISDATE_DAT;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public int m_intENTITY_INT = 0;
        /// <summary>
        /// 死亡原因
        /// </summary>
        public string m_strEntity_int;
        /// <summary>
        /// 死亡疾病诊断分类
        /// </summary>
        public string m_strDIAGNOSISGROUPING_VCHR;
        /// <summary>
        /// 肿瘤类，病理学类型
        /// </summary>
        public string m_strPATHOLOGYTYPE_VCHR;
        /// <summary>
        /// 记录状态
        /// </summary>
        public int m_intSTATUS_INT = 0;
        /// <summary>
        /// 居民省
        /// </summary>
        public string m_strPATIENTADDRESSPROVICE_VCHR;
        /// <summary>
        /// 居民市
        /// </summary>
        public string m_strPATIENTADDRESSCITY_VCHR;
        /// <summary>
        /// 居民区县
        /// </summary>
        public string m_strPATIENTADDRESSCOUNTY_VCHR;
    }
}
