/*
 * Holds one full resident health archive registration as a serializable value object. It covers
 * identity, community and family links, contact data, demographics, address parts, parents'
 * details, create, modify and delete audit fields, management levels and living-environment codes.
 * The class has no methods, so consistency between related fields is left to the code that fills
 * and reads it. Date fields typed DateTime default to DateTime.MinValue when unset, strings
 * default to null except m_strExpose, and ints default to 0.
 */
using System;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// clsInhabitantRecord_VO:居民健康档案登记表值对象
    /// </summary> 
    [Serializable]
    public class clsInhabitantRecord_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Is separate from m_strINHABITANTCODE_CHR, and nothing in this class copies one into the
        /// other.
        /// </summary>
        public string m_strOldINHABITANTCODE_CHR;  // 记录当前的编号：居民、测试数据 家族成员
        /// <summary>
        /// Is an int here, while the other record classes in this namespace use long for their
        /// sequence ids.
        /// </summary>
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public string m_strCOMMUNITYCODE_CHR;
        public string m_strCommunityName_vchr;
        public string m_strFAMILYCODE_CHR;
        public string m_strREHOUSEHOLDER_VCHR;
        public int m_intSTATUS_INT;
        public string m_strINHABITANTNAME_VCHR;
        public string m_strSEX_VCHR;
        /// <summary>
        /// Like every DateTime field here, it cannot be null, so an unset birth date reads as
        /// DateTime.MinValue and callers must test for that value.
        /// </summary>
        public DateTime m_dtmBIRTHDATE_DAT;
        public string m_strIDCARD_VCHR;
        public DateTime m_dtmENABLEDDATE_DAT;
        public DateTime m_dtmDISABLEDDATE_DAT;
        public string m_strISSUEORGAN_VCHR;
        public string m_strWORKPLACE_VCHR;
        public string m_strPHONENUMBER_VCHR;
        public string m_strLINKMANNAME_VCHR;
        public string m_strLINKMANPHONENUMBER_VCHR;
        public string m_strRESIDENTTYPE_VCHR;//居民类型:常住、外来等
        public string m_strNATIONALITY_VCHR;
        public string m_strNATION_VCHR;
        public string m_strBLOODTYPE_VCHR;
        public string m_strRHFEMININE_VCHR;
        public string m_strCULTURE_VCHR;//受教育程度文化程度?
        public string m_strCAREER_VCHR;//职业
        public string m_strMARRIAGE_VCHR;//婚姻状况
        public string m_strFEETYPE_VCHR;
        public string m_strHOMEADDRESS_VCHR;//户口地址
        public string m_strPOSTALCODE_VCHR;
        public string m_strREGIONALISM_VCHR;//家庭住址
        public DateTime m_dtmWORKDATE_DAT;
        public string m_strEMAILADDRESS_VCHR;
        public string m_strGENETICDISEASEHISTORY_VCHR;
        public string m_strDEFORMITYCASE_VCHR;//残疾情况
        public int m_intISRELEVANCY_INT;
        public string m_strPATIENTID_CHR;
        public string m_strPATIENTCARDID_CHR;
        public DateTime m_dtmCREATEDATE_DAT;
        public string m_strCREATEDOCTORNAME_VCHR;
        public string m_strCREATEDOCTORID_CHR;
        public DateTime m_dtmMODIFYDATE_DAT;
        public string m_strMODIFYUSERNAME_VCHR;
        public string m_strMODIFYUSERID_CHR;
        public DateTime m_dtmDELETEDATE_DAT;
        public string m_strDELETEUSERID_CHR;
        public string m_strDELETEUSERNAME_VCHR;
        /// <summary>
        /// Is an int flag next to m_dtmDEATHDATE_DAT, and this class does not tie the two together.
        /// </summary>
        public int m_intDEATH_INT;
        public DateTime m_dtmDEATHDATE_DAT;
        public string m_strCREATEUNIT_VCHR;
        public string m_strCREATEUNITPHONE_VCHR;
        public string m_strNATIVE_VCHR;//文化程度、教育程度
        public string m_strCENSUSTYPE_VCHR;//户口属性
        public string m_strMEMBERTYPE_VCHR;//户主关系，家庭成员类别
        public string m_strREGISTADDRESS_VCHR;//户口地址
        public string m_strBIDECASE_VCHR;//备注
        public string m_strADDRESSPROVINCE_VCHR;
        public string m_strADDRESSCITY_VCHR;
        public string m_strADDRESSCOUNTY_VCHR;
        public string m_strADDRESSVILLAGE_VCHR;
        public string m_strADDRESSHAMLET_VCHR;
        public string m_strADDRESSDOORPLATE_VCHR;
        public string m_strADDJZSX_VCHR;
        public string m_strFATHERNAME_VCHR;
        public string m_strFATHERCODE_VCHR;
        public string m_strFATHEROCCUPATION;// VCHR
        public string m_strFATHEREMPLOYER;// VCHR
        public string m_strFATHEROFFICEPHONE; //VCHR
        public string m_strFATHERBIRTH; //VCHR
        public string m_strMOTHERNAME_VCHR;
        public string m_strMOTHERCODE_VCHR;
        public string m_strMOTHEROCCUPATION;//VCHR
        public string m_strMOTHEREMPLOYER; //VCHR
        public string m_strMOTHEROFFICEPHONE; //VCHR
        public string m_strMOTHERBIRTH; //VCHR
        public int m_intPINGZHONG_INT;
        public string m_strENTRYPERSONID_CHR;
        public string m_strENTRYPERSONNAME_VCHR;
        public DateTime m_dtmRECORDDATE_DAT;
        public int m_intComplete;
        public string m_strRESIDENTCARD_VCHR;
        public string m_strHOMEPHONE_VCHR;//家庭电话
        public string m_strDoorPlateNum_vchr;//门牌号
        public string m_strEXTENDID_VCHR;//外部编号
        public string m_strARCHIVESSTATUS_INT;//档案状态
        public string m_strManageLeave1_VCHR;//管理级别
        /// <summary>
        /// Although it carries the m_str prefix, this field is a DateTime, as are the other two
        /// _Date fields below. An unset date is therefore DateTime.MinValue, not null.
        /// </summary>
        public DateTime m_strManageLeave1_Date;//V1.2 管理级别评定日期
        public string m_strManageLeave2_VCHR;//家庭档案管理级别
        public DateTime m_strManageLeave2_Date;//V1.2 家庭档案管理级别评定日期
        public string m_strHomeServeCheck_VCHR;//家庭档案社区服务机构
        public DateTime m_strHomeServeCheck_Date;//V1.2 家庭档案社区服务评定日期
        public string ZXGL_VCHR;//条码号
        public string m_strRemarks;//为与公安数据接口，增加备注字段标记其来源
        /// <summary>
        /// Starts as string.Empty, unlike the other string fields, which start as null, so code
        /// that reads it without setting it gets an empty string.
        /// </summary>
        public string m_strExpose = string.Empty;  // 有毒有害暴露史
        //居住环境暴露史
        public int m_intenvironment_CFPF;//厨房排风设施
        public int m_intenvironment_RLLX; //燃料类型
        public int m_intenvironment_YS;//饮水
        public int m_intenvironment_CS; //厕所
        public int m_intenvironment_QCL;//禽畜栏
    }
}
