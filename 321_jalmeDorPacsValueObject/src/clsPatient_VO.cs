/*
 * Extends the patient object with a flat set of fields named with type suffixes such as _CHR and
 * _VCHR, many of them repeating inherited ones. It also adds insurance figures, photo and
 * fingerprint data, and body measurements. Most strings start empty, while several ID fields and
 * every image and byte-array field start null.
 */
using System;
using System.Drawing;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Pacs.ValueObject
{
    [Serializable()]
    public class clsPatient_VO : clsPatientVO
    {
        /// <summary>
        /// These fields are separate from inherited ones such as strPatientID and strSex; setting
        /// one name never fills the other.
        /// </summary>
        public string m_strPATIENTID_CHR = "";
        public string m_strINPATIENTID_CHR = "";
        public string m_strLASTNAME_VCHR = "";
        public string m_strIDCARD_CHR = "";
        public string m_strMARRIED_CHR = "";
        public string m_strBIRTHPLACE_VCHR = "";
        public string m_strHOMEADDRESS_VCHR = "";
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
        /// Status, employee flag and visit count start at -1 here, while the inherited intStatus
        /// starts at 1.
        /// </summary>
        public int m_intISEMPLOYEE_INT = -1;
        public int m_intSTATUS_INT = -1;
        public string m_strDEACTIVATE_DAT = "";
        public string m_strOPERATORID_CHR = "";
        public string m_strMODIFY_DAT = "";
        public string m_strPAYTYPEID_CHR = "";
        public string m_strOPTIMES_INT = "";
        public int m_intOPTIMES_INT = -1;
        public string m_strDIAGNOSEID_CHR = "";
        public string m_strINAREADATE_DAT = "";
        public decimal m_decInsuredMoney;
        public decimal m_decInsuredPayTime;
        public decimal m_decInsuredPayMoney;
        /// <summary>
        /// Pay scale starts at 100 while the other insured amounts start at 0.
        /// </summary>
        public decimal m_decInsuredPayScale = new decimal(100);
        public string m_strHowdieID;
        public string m_strHowdieName;
        public string m_strHowdieNursesID;
        public string m_strHowdieNursesName;
        public string m_strINPATIENTTEMPID_VCHR;
        public string m_strResidencePlace = "";
        public string m_strDistrict = "";
        public byte[] m_byteImg;
        public System.Drawing.Image m_imgPatient;
        /// <summary>
        /// These four names repeat fields already declared in clsPatientVO, so they hide the
        /// inherited ones. A clsPatientVO reference reads the base copy and a clsPatient_VO
        /// reference reads this copy, and the two hold separate values.
        /// </summary>
        public string m_strRegistertime_dat = "";
        public string m_strRegisterman_vchr = "";
        public string m_strModifytime_dat = "";
        public string m_strModifyman_vchr = "";
        public System.Drawing.Image m_imgFingerprint;//病人指纹
        public byte[] m_byteFinger;//病人指纹byte类型
        public decimal m_decSTATURE_INT;//身高
        public int m_intAVOIRDUPOIS_INT;//体重
        public string m_strAge = "";
        public string m_strCompanyID;//工作单位ID
        public string m_strCompanyname;//工作单位姓名
        public string m_strPayTypeName;
        /// <summary>
        /// Distinct from the inherited strPatientCardID; this one starts empty while that one
        /// starts null.
        /// </summary>
        public string m_strPatientCardID = string.Empty;
        public string m_strPatientSource = string.Empty;
        /// <summary>
        /// 医院ID
        /// </summary>
        public string m_strHjalririaID;
    }
}
