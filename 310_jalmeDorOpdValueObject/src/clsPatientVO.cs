/*
 * Defines three patient types. clsPatientVO is a full patient record with images, fingerprint
 * bytes, identity, contact, insurance and audit fields. clsPatientCardInfoVO links one card to a
 * patient ID, and clsPatientFieldVO holds display labels as constants. None has methods, so
 * callers fill and read the fields directly. Most strings in clsPatientVO start as "" but several
 * start null, and some ints use -1 as unset, so callers must check for both empty and null.
 */
using System;
using System.Drawing;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsPatientVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Image and byte fields start null. m_imgFingerprint and m_byteFinger, like m_imgPatient
        /// and m_byteImg, are separate fields, and nothing here keeps an image and its byte array
        /// in step.
        /// </summary>
        public System.Drawing.Image m_imgFingerprint;
        public byte[] m_byteFinger;
        public string m_strINPATIENTTEMPID_VCHR;
        public byte[] m_byteImg;
        /// <summary>
        /// Most string fields start as "" so they can be written without a null check. Those with
        /// no initializer, such as m_strINPATIENTTEMPID_VCHR and m_strHowdieID, start null.
        /// </summary>
        public string m_strPATIENTID_CHR = "";
        public string m_strINPATIENTID_CHR = "";
        public string m_strLASTNAME_VCHR = "";
        public System.Drawing.Image m_imgPatient;
        public string m_strIDCARD_CHR = "";
        public string m_strCARDTYPE_CHR = "";
        public string m_strMARRIED_CHR = "";
        public string m_strBIRTHPLACE_VCHR = "";
        public string m_strHOMEADDRESS_VCHR = "";
        public string m_strSEX_CHR = "";

        public string m_strNATIONALITY_VCHR = "";
        public string m_strFIRSTNAME_VCHR = "";
        /// <summary>
        /// The birth date and the other *_DAT fields are kept as text, not DateTime, so their
        /// format is whatever the caller writes.
        /// </summary>
        public string m_strBIRTH_DAT = "";
        public string m_strRACE_VCHR = "";
        public string m_strNATIVEPLACE_VCHR = "";
        public string m_strOCCUPATION_VCHR = "";
        public string m_strNAME_VCHR = "";
        public string m_strHOMEPHONE_VCHR = "";
        public string m_strOFFICEPHONE_VCHR = "";
        public string m_strINSURANCEID_VCHR = "";
        public string m_strMOBILE_CHR = "";
        public string m_strOFFICEADDRESS_VCHR = "";
        public string m_strEMPLOYER_VCHR = "";
        public string m_strOFFICEPC_VCHR = "";
        public string m_strHOMEPC_CHR = "";
        public string m_strEMAIL_VCHR = "";
        public string m_strCONTACTPERSONFIRSTNAME_VCHR = "";
        public string m_strCONTACTPERSONLASTNAME_VCHR = "";
        public string m_strCONTACTPERSONADDRESS_VCHR = "";
        public string m_strCONTACTPERSONPHONE_VCHR = "";
        public string m_strCONTACTPERSONPC_CHR = "";
        public string m_strPATIENTRELATION_VCHR = "";
        public string m_strFIRSTDATE_DAT = "";
        /// <summary>
        /// -1 is the unset value for these ints, distinct from 0, so a test for "not set" must
        /// compare with -1.
        /// </summary>
        public int m_intISEMPLOYEE_INT = -1;
        public int m_intSTATUS_INT = -1;
        public string m_strDEACTIVATE_DAT = "";
        public string m_strOPERATORID_CHR = "";
        public string m_strMODIFY_DAT = "";
        public string m_strPAYTYPEID_CHR = "";
        public decimal m_decInsuredMoney;
        public decimal m_decInsuredPayTime;
        public decimal m_decInsuredPayMoney;
        /// <summary>
        /// The visit count exists twice, as text here and as an int in m_intOPTIMES_INT, and
        /// writing one does not change the other.
        /// </summary>
        public string m_strOPTIMES_INT = "";
        public int m_intOPTIMES_INT = -1;
        public string m_strDIAGNOSEID_CHR = "";
        public string m_strINAREADATE_DAT = "";
        public string m_strHowdieID;
        public string m_strHowdieName;
        public string m_strHowdieNursesID;
        public string m_strHowdieNursesName;
        public decimal m_decSTATURE_INT;
        public int m_intAVOIRDUPOIS_INT;
        /// <summary>
        /// Starts at 100, while the other decimals start at 0.
        /// </summary>
        public decimal m_decInsuredPayScale = 100;
        public string m_strCompanyID;
        public string m_strCompanyname;
        public string m_strPayTypeName;
        public string m_strHjalririaID;
        public string m_strResidencePlace = "";
        public string m_strDistrict = "";
        public string m_strRegistertime_dat = "";
        public string m_strRegisterman_vchr = "";
        public string m_strModifytime_dat = "";
        public string m_strModifyman_vchr = "";
        /// <summary>
        /// Age is held as free text, separate from m_strBIRTH_DAT, and is not computed from it.
        /// </summary>
        public string m_strAge = "";
        public string m_strPatientCardID = string.Empty;
        public string m_strPatientCardType = string.Empty;

        public string strPatType;
        public string m_strGOVCARD_CHR;
        public string m_strDIFFICULTY_VCHR;

        public string m_strPatientSource = string.Empty;
        public string strOfficeZip = string.Empty;
        public string strHomeZip = string.Empty;
        public string strContactRelation = string.Empty;
        public string strPatientCard_IssueDate = string.Empty;

        public string m_strBLOODTYPE_CHR;
        public int m_intIFALLERGIC_INT;
        public string m_strALLERGICDESC_VCHR;

        public int m_intERNALFLAG_INT;

        /// <summary>
        /// The nested patient-type object starts null until assigned.
        /// </summary>
        public clsPatientType_VO objPatType;

        public bool blnNewPatientCard = false;
    }

    /// <summary>
    /// Links one card ID to a patient ID, with issue date, status, card type and phone.
    /// m_strPatientCardType starts as "" while the other fields start null or 0.
    /// </summary>
    [Serializable]
    public class clsPatientCardInfoVO : clsJALMEDOR_BaseVO
    {
        public string m_strPATIENTCARDID_CHR;
        public string m_strPATIENTID_CHR;
        public string m_strISSUE_DATE;
        public int m_intSTATUS_INT;
        public string m_strPatientCardType = string.Empty;
        public string m_strCellPhone;
    }

    /// <summary>
    /// Holds label texts as const strings named after the patient fields. Because they are const,
    /// their values are compiled into callers, so changing one requires rebuilding those callers.
    /// </summary>
    [Serializable]
    public class clsPatientFieldVO : clsJALMEDOR_BaseVO
    {
        public const string m_strPATIENTCARDID_CHRF = "诊疗卡号";
        public const string m_strPATIENTCARDTYPE = "卡类型";
        public const string m_strPATIENTID_CHR_F = "病人编号";
        public const string m_strINPATIENTID_CHR_F = "住院号";
        public const string m_strLASTNAME_VCHR_F = "病人姓";
        public const string m_strIDCARD_CHR_F = "身份证号";
        public const string m_strIDCARDTYPE = "证件类型";
        public const string m_strMARRIED_CHR_F = "婚否";
        public const string m_strBIRTHPLACE_VCHR_F = "出生地";
        public const string m_strHOMEADDRESS_VCHR_F = "住址";
        public const string m_strSEX_CHR_F = "性别";
        public const string m_strNATIONALITY_VCHR_F = "国藉";
        /// <summary>
        /// m_strFIRSTNAME_VCHR_F and m_strNAME_VCHR_F hold the same label, as do the two
        /// contact-person name constants, so a label alone does not identify its field.
        /// </summary>
        public const string m_strFIRSTNAME_VCHR_F = "病人姓名";
        public const string m_strBIRTH_DAT_F = "出生日期";
        public const string m_strRACE_VCHR_F = "民族";
        public const string m_strNATIVEPLACE_VCHR_F = "藉贯";
        public const string m_strOCCUPATION_VCHR_F = "职业";
        public const string m_strNAME_VCHR_F = "病人姓名";
        public const string m_strHOMEPHONE_VCHR_F = "本人电话";
        public const string m_strOFFICEPHONE_VCHR_F = "办公室电话";
        public const string m_strINSURANCEID_VCHR_F = "社保\\医保\\医疗证号";
        public const string m_strMOBILE_CHR_F = "移动电话";
        public const string m_strOFFICEADDRESS_VCHR_F = "办公室地址";
        public const string m_strEMPLOYER_VCHR_F = "工作单位";
        public const string m_strOFFICEPC_VCHR_F = "办公室邮编";
        public const string m_strHOMEPC_CHR_F = "住址邮编";
        public const string m_strEMAIL_VCHR_F = "电子邮箱";
        public const string m_strCONTACTPERSONFIRSTNAME_VCHR_F = "联系人姓名";
        public const string m_strCONTACTPERSONLASTNAME_VCHR_F = "联系人姓名";
        public const string m_strCONTACTPERSONADDRESS_VCHR_F = "联系人地址";
        public const string m_strCONTACTPERSONPHONE_VCHR_F = "联系人电话";
        public const string m_strCONTACTPERSONPC_CHR_F = "联系人邮编";
        public const string m_strPATIENTRELATION_VCHR_F = "关系";
        public const string m_strFIRSTDATE_DAT_F = "初诊日期";
        public const string m_intISEMPLOYEE_INT_F = "是否员工";
        public const string m_intSTATUS_INT_F = "状态";
        public const string m_strDEACTIVATE_DAT_F = "作废日期";
        public const string m_strOPERATORID_CHR_F = "操作人员";
        public const string m_strMODIFY_DAT_F = "更新日期";
        public const string m_strPAYTYPEID_CHR_F = "费用类别";
        /// <summary>
        /// These four constants share their names with fields in clsPatientVO but hold label texts,
        /// not values.
        /// </summary>
        public const string m_strRegistertime_dat = "登记时间";
        public const string m_strRegisterman_vchr = "登记人";
        public const string m_strModifytime_dat = "资料修改时间";
        public const string m_strModifyman_vchr = "资料修改人";
    }
}
