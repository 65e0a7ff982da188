using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ehr.ValueObject
{
    /// <summary>
    /// 出生疑似破伤风调查 实体类
    /// </summary>
    [System.Serializable]
    public class clsDoubtLockjawBaby_VO : clsJALMEDOR_BaseVO
    {
        #region Public Members
        /// <summary>
        /// 按病例 病人āid
        /// </summary>
        public string m_strPATIENTID_CHR;
        /// <summary>
        /// reportid
        /// </summary>
        public string m_strREPORTCODE_CHR;
        /// <summary>
        /// 病例确诊机构
        /// </summary>
        public string m_strCHECKORGANI_VCHR;
        /// <summary>
        /// 录入机构
        /// </summary>
        public string m_strRECORDORGANI_VCHR;
        /// <summary>
        /// 录入人编码
        /// </summary>
        public string m_strRECORDID_VCHR;
        /// <summary>
        /// 订正病例填报机构
        /// </summary>
        public string m_strWRITEORGANI_VCHR;
        /// <summary>
        /// 订正病例类别
        /// </summary>
        public string m_strSICKERCASE_VCHR;
        /// <summary>
        /// 病例状态[3->订正为非本例][4->订正为本病确诊]
        /// </summary>
        public int m_intSTATUS_INT;
        /// <summary>
        /// 病例户籍类型
        /// </summary>
        public int m_intSICKCASENATIVETYPE_INT;
        /// <summary>
        /// 病例户籍 省市 县 乡 村
        /// </summary>
        public string m_strNOWLIVEIN_VCHR;
        /// <summary>
        /// 病例婴儿姓名
        /// </summary>
        public string m_strSICKBABYNAME_VCHR;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strSICKBABYBIRTHDAY_DAT;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strSICKBABYBOTHIN_VCHR;
        /// <summary>
        /// 监护人姓名
        /// </summary>
        public string m_strSICKBABYPARENTNAME_VCHR;
        /// <summary>
        /// 监护人家庭住址
        /// </summary>
        public string m_strSICKBABYFAMILYADDRESS_VCHR;
        /// <summary>
        /// 乡镇接受报告日期
        /// </summary>
        public string m_strTOWNRECEIVEDATE_DAT;
        /// <summary>
        /// 区县接收日期
        /// </summary>
        public string m_strCOUNTYRECEIVE_DAT;
        /// <summary>
        /// 病例户籍 第一行
        /// </summary>
        public int m_intISFLOAT_INT;
        /// <summary>
        /// 病例母亲免疫状况
        /// </summary>
        public int m_intMOTHERIMMUNITYSITUACTION_INT;
        /// <summary>
        /// 病例母亲年龄
        /// </summary>
        public int m_intMOTHERAGE_INT;
        /// <summary>
        /// 病例孕母方案
        /// </summary>
        public int m_intLAYINPLAN_INT;
        /// <summary>
        /// 病例母亲免疫接种头一天免疫信息
        /// </summary>
        public int m_intMOTHERIMMUNITYBEFORELAY_INT;
        /// <summary>
        /// 病例 是否有免疫卡/证
        /// </summary>
        public int m_intHAVEIMMUNITYCARD_INT;
        /// <summary>
        /// 病例免疫卡/证上预防接种情况
        /// </summary>
        public int m_intIMMUNITYCOUNT_INT;
        /// <summary>
        /// 病历最末次接种时间
        /// </summary>
        public string m_strLASTIMMUNITYDATE_DAT;
        /// <summary>
        /// 病例有无产前检查
        /// </summary>
        public int m_intMOTHERHAVECHECKBEFORELAY_INT;
        /// <summary>
        /// 病例有无产前检查次数
        /// </summary>
        public int m_intMOTHERCHECKCOUNT_INT;
        /// <summary>
        /// 病例人员分娩地点
        /// </summary>
        public int m_intBABYACCOUCHEER_INT;
        /// <summary>
        /// 病历是否过期产
        /// </summary>
        public int m_intBEERYISNATURAL_INT;
        /// <summary>
        /// 病例脐带发病时间
        /// </summary>
        public int m_intTHESICKDATE_INT;
        /// <summary>
        /// 病例脐带脱落后第一次哺乳喂养经过
        /// </summary>
        public int m_intBEERYAFTERSICK_INT;
        /// <summary>
        /// 病例是否有抽搐
        /// </summary>
        public int m_intISCONVULSION_INT;
        /// <summary>
        /// 病例是否就诊
        /// </summary>
        public int m_intISGOHJALRIRIA_INT;
        /// <summary>
        /// 病例就诊日期
        /// </summary>
        public string m_strGOHJALRIRIADATE_DAT;
        /// <summary>
        /// 病例就诊医院级别
        /// </summary>
        public int m_intHJALRIRIALEVEL_INT;
        /// <summary>
        /// 病例是否住院
        /// </summary>
        public int m_intBEINHJALRIRIA_INT;
        /// <summary>
        /// 病例是否死于本病
        /// </summary>
        public int m_intBABYDIEBYLOCKJAW_INT;
        /// <summary>
        /// 病例病例死亡日期
        /// </summary>
        public string m_strBABYDIEDATE_DAT;
        /// <summary>
        /// 病例入院后诊断
        /// </summary>
        public int m_intDIAGNOSEINHJALRIRIA_INT;
        /// <summary>
        /// 病例有无类似病人
        /// </summary>
        public int m_intHAVECASEAROUND_INT;
        /// <summary>
        /// 病例类似病人人数
        /// </summary>
        public int m_intCASEAROUNDCOUNT_INT;
        /// <summary>
        /// 病例婴儿是否患破伤风
        /// </summary>
        public int m_intTHEBABYISLOCKJAW_INT;
        /// <summary>
        /// 病例,诊断/检定/接诊日期
        /// </summary>
        public string m_strLOCKJAWCHECKDATE_DAT;
        /// <summary>
        /// 病例,诊断/检定/接诊姓名
        /// </summary>
        public string m_strLOCKJAWCHECKERNAME_CHR;
        /// <summary>
        /// 病例,诊断/检定/接诊单位
        /// </summary>
        public int m_intLOCKJAWCHECKERWORKADDRESS_INT;
        /// <summary>
        /// 病例,诊断/检定/接诊级别
        /// </summary>
        public int m_intLOCKJAWCHECKERLEVEL_INT;
        /// <summary>
        /// 病例,（报告人），姓名
        /// </summary>
        public string m_strLOCKJAWREPORTERNAME_CHR;
        /// <summary>
        /// 病例,（报告人），单位
        /// </summary>
        public int m_intLOCKJAWREPORTERCOMPANY_INT;
        /// <summary>
        /// 病例,报告日期
        /// </summary>
        public string m_strLOCKJAWREPORTDATE_DAT;
        /// <summary>
        /// 病历区县接收日期
        /// </summary>
        public string m_strCOUNTYRECEIVEREPORT_DAT;
        /// <summary>
        /// 病历省厅接收日期
        /// </summary>
        public string m_strPROVICERECEIVEREPORT_DAT;
        #endregion
    }
}
