/*
 * Extends clsPatientVO with fingerprint and photo data, insurance amounts, carer and nurse fields,
 * height and weight, and a long block of column-named fields that start as empty strings or -1.
 * Several names repeat base-class fields under the same or a similar name, and each one is a
 * separate field.
 */
using System;
using System.Drawing;

namespace jalmeDor.Lis.ValueObject
{
	[Serializable()]
	public class clsPatient_VO : clsPatientVO
	{
		public System.Drawing.Image m_imgFingerprint;	//指纹图片
		/// <summary>
		/// Raw byte arrays stored next to the Image fields. Nothing here converts between the two
		/// forms.
		/// </summary>
		public byte[] m_byteFinger;						//临时指纹
		public string m_strINPATIENTTEMPID_VCHR;
		public byte[] m_byteImg;						//相片流
		public System.Drawing.Image m_imgPatient;		//病人相片
		public decimal m_decInsuredMoney;		//医保金额
		public decimal m_decInsuredPayTime;	//医保次数
		public decimal m_decInsuredPayMoney;	//医保总额
		/// <summary>
		/// Starts at 100, not 0.
		/// </summary>
		public decimal m_decInsuredPayScale = 100; //医保报销比例
		public string m_strHowdieID;		
		public string m_strHowdieName;
		public string m_strHowdieNursesID;  //责任护士		
		public string m_strHowdieNursesName;
		public decimal m_decSTATURE_INT;		//身高
		/// <summary>
		/// Height is a decimal but weight is an int.
		/// </summary>
		public int m_intAVOIRDUPOIS_INT;		//体重
		public string m_strCompanyID;
		public string m_strCompanyname;
		public string m_strPayTypeName;
        public string m_strResidencePlace = "";
        public string m_strDistrict = "";
		public string m_strAge="";
		public string m_strPatientSource = string.Empty;
		//档案登记,档案维护应用
		//注册时间
		public string m_strRegistertime_dat = "";
		//注册人
		public string m_strRegisterman_vchr = "";
		//修改时间
		public string m_strModifytime_dat = "";
		//修改人
		public string m_strModifyman_vchr = "";
		/// <summary>
		/// A separate field from the inherited strPatientCardID, so setting one leaves the other
		/// unchanged.
		/// </summary>
		public string m_strPatientCardID = string.Empty;
		//医院编码
		public string m_strHjalririaID;
		//患者ID
		public string m_strPATIENTID_CHR = "";
		/// <summary>
		/// From here on the fields start as empty strings or -1. m_strHjalririaID above has no
		/// initializer and stays null.
		/// </summary>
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
		/// Both start at -1, so an unset value differs from 0.
		/// </summary>
		public int m_intISEMPLOYEE_INT = -1;
		public int m_intSTATUS_INT = -1;
		public string m_strDEACTIVATE_DAT = "";
		public string m_strOPERATORID_CHR = "";
		public string m_strMODIFY_DAT = "";
		public string m_strPAYTYPEID_CHR = "";
		/// <summary>
		/// There are three separate fields with OPTIMES in the name: this string, the int below and
		/// the inherited string OPTIMES_INT. None of them is kept in step with the others.
		/// </summary>
		public string m_strOPTIMES_INT ="";
		public int m_intOPTIMES_INT = -1;
		public string m_strDIAGNOSEID_CHR = "";
		public string m_strINAREADATE_DAT = "";
	}
}
