/*
 * Serializable patient record extending clsPatientVO with fingerprint and photo data, held both as
 * images and as byte arrays, plus insurance amounts, staff and company references, and many string
 * fields named after database columns. Most added strings start as empty strings rather than null,
 * and several integers start at -1. Much data is carried twice: the base classes keep their own
 * name, ID card, address, status and audit fields, nothing here keeps the two copies in step, and
 * four audit fields are redeclared here, hiding the base versions.
 */
using System;
using System.Drawing;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Base.ValueObject
{
	/// <summary>
	/// 病人VO
	/// </summary>
	[Serializable]
    public class clsPatient_VO : clsPatientVO
    {
        /// <summary>指纹</summary>
        public System.Drawing.Image m_imgFingerprint;
        /// <summary>指纹数据流</summary>
        public byte[] m_byteFinger;
        /// <summary>临时ID(指纹用)</summary>
        public string m_strINPATIENTTEMPID_VCHR;
        /// <summary>图像二进制数据</summary>
        public byte[] m_byteImg;
        /// <summary>病人照相图像</summary>
        public Image m_imgPatient;
        public decimal m_decInsuredMoney;
        public decimal m_decInsuredPayTime;
        public decimal m_decInsuredPayMoney;

        /// <summary>
        /// 该字段是数据库字段。医保病人的支付比例
        /// </summary>
        public decimal m_decInsuredPayScale = 100;
        public string m_strHowdieID;
        public string m_strHowdieName;
        public string m_strHowdieNursesID;
        public string m_strHowdieNursesName;
        public decimal m_decSTATURE_INT;
        public int m_intAVOIRDUPOIS_INT;
        public string m_strCompanyID;
        public string m_strCompanyname;
        /// <summary>
        /// Separate from objPatType.m_strPayTypeName inherited from the base class; the two are not
        /// linked.
        /// </summary>
        public string m_strPayTypeName;
        public string m_strHjalririaID;

        /// <summary>
        /// These column-named strings start empty, and the integers further down start at -1 until
        /// assigned.
        /// </summary>
        public string m_strPATIENTID_CHR = "";
        public string m_strINPATIENTID_CHR = "";
        public string m_strLASTNAME_VCHR = "";
        public string m_strIDCARD_CHR = "";
        public string m_strMARRIED_CHR = "";
        public string m_strBIRTHPLACE_VCHR = "";
        public string m_strHOMEADDRESS_VCHR = "";
        /// <summary>
        /// 门诊档案的家庭地址
        /// </summary>
        public string m_strHOMEADDRESS_VCHR_MZ = "";
        public string m_strSEX_CHR = "";
        public string m_strNATIONALITY_VCHR = "";
        public string m_strFIRSTNAME_VCHR = "";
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
        /// Starts at -1, while the base intIsEmployee has no initializer and so starts at 0, a
        /// value its comment gives a meaning.
        /// </summary>
        public int m_intISEMPLOYEE_INT = -1;
        /// <summary>
        /// Starts at -1, while the base intStatus starts at 1; they are separate fields.
        /// </summary>
        public int m_intSTATUS_INT = -1;
        public string m_strDEACTIVATE_DAT = "";
        public string m_strOPERATORID_CHR = "";
        public string m_strMODIFY_DAT = "";
        public string m_strPAYTYPEID_CHR = "";
        /// <summary>
        /// The same OPTIMES value appears as this string, the int below, and the string OPTIMES_INT
        /// in clsPatientVO; each is its own field.
        /// </summary>
        public string m_strOPTIMES_INT = "";
        public int m_intOPTIMES_INT = -1;
        public string m_strDIAGNOSEID_CHR = "";
        public string m_strINAREADATE_DAT = "";
        public string m_strResidencePlace = "";
        public string m_strDistrict = "";
        /// <summary>
        /// Redeclares the same-named field in clsPatientVO and hides it: code holding the object as
        /// clsPatientVO reads the base field, which starts null, not this one.
        /// </summary>
        public string m_strRegistertime_dat = "";
        public string m_strRegisterman_vchr = "";
        /// <summary>
        /// Hides the base m_strModifytime_dat the same way, and is separate from both base
        /// strModifyDate and m_strMODIFY_DAT above.
        /// </summary>
        public string m_strModifytime_dat = "";
        public string m_strModifyman_vchr = "";
        public string m_strAge = "";
        /// <summary>
        /// Separate from the inherited strPatientCardID; string.Empty gives the same empty default
        /// as the fields above.
        /// </summary>
        public string m_strPatientCardID = string.Empty;
        public string m_strPatientSource = string.Empty;
        /// <summary>
        /// 非临床病人 联系人地址 (使用时别落下 -CP)
        /// </summary>
        public string m_strLianxirenDizhiCP = "";
        /// <summary>
        /// 身份证发证机构
        /// </summary>
        public string m_strIDCardAuthorOrg = string.Empty;
        /// <summary>
        /// 医保政府机构代码
        /// </summary>
        public string m_strGovOrgCode = string.Empty;
    }
}
