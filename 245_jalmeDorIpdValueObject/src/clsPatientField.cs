/*
 * Maps the columns of the patient base information table to Chinese display labels held as public
 * constants. The class declares no instance fields or methods of its own, so all of its content
 * lies in these constants.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病人基本信息表字段名
	/// </summary>
	[Serializable]
	public class clsPatientField : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// C# const values are copied into each assembly that uses them at compile time, so a
        /// changed label reaches other assemblies only after those assemblies are rebuilt.
        /// </summary>
        public const string m_strPATIENTCARDID_CHRF			= "诊疗卡号";
        public const string m_strPATIENTID_CHR_F				= "病人编号";
        public const string m_strINPATIENTID_CHR_F				= "住院号";
        public const string m_strLASTNAME_VCHR_F				= "病人姓";
        public const string m_strIDCARD_CHR_F				    = "身份证号";
        public const string m_strMARRIED_CHR_F					= "婚否";
        public const string m_strBIRTHPLACE_VCHR_F				= "出生地";
        public const string m_strHOMEADDRESS_VCHR_F				= "住址";
        public const string m_strSEX_CHR_F					    = "性别";
        public const string m_strNATIONALITY_VCHR_F				= "国藉";
        /// <summary>
        /// This label is identical to the one for m_strNAME_VCHR_F, so mapping a label back to a
        /// column cannot tell the two columns apart.
        /// </summary>
        public const string m_strFIRSTNAME_VCHR_F				= "病人姓名";
        public const string m_strBIRTH_DAT_F					= "出生日期";
        public const string m_strRACE_VCHR_F					= "民族";
        public const string m_strNATIVEPLACE_VCHR_F             = "藉贯";
        public const string m_strOCCUPATION_VCHR_F		        = "职业";
        public const string m_strNAME_VCHR_F					= "病人姓名";
        public const string m_strHOMEPHONE_VCHR_F               = "本人电话";
        public const string m_strOFFICEPHONE_VCHR_F             = "办公室电话";
        public const string m_strINSURANCEID_VCHR_F             = "社保\\医保\\医疗证号";
        public const string m_strMOBILE_CHR_F					= "移动电话";
        public const string m_strOFFICEADDRESS_VCHR_F			= "办公室地址";
        public const string m_strEMPLOYER_VCHR_F		        = "工作单位";
        public const string m_strOFFICEPC_VCHR_F				= "办公室邮编";
        public const string m_strHOMEPC_CHR_F					= "住址邮编";
        public const string m_strEMAIL_VCHR_F					= "电子邮箱";
        /// <summary>
        /// Both contact-name constants carry one identical label, so the same ambiguity applies to
        /// them.
        /// </summary>
        public const string m_strCONTACTPERSONFIRSTNAME_VCHR_F  = "联系人姓名";
        public const string m_strCONTACTPERSONLASTNAME_VCHR_F	= "联系人姓名";
        public const string m_strCONTACTPERSONADDRESS_VCHR_F	= "联系人地址";
        public const string m_strCONTACTPERSONPHONE_VCHR_F		= "联系人电话";
        public const string m_strCONTACTPERSONPC_CHR_F			= "联系人邮编";
        public const string m_strPATIENTRELATION_VCHR_F			= "关系";
        public const string m_strFIRSTDATE_DAT_F				= "初诊日期";
        /// <summary>
        /// Despite the m_int prefix, this constant and the next one are strings like the rest.
        /// </summary>
        public const string m_intISEMPLOYEE_INT_F				= "是否员工";
        public const string m_intSTATUS_INT_F					= "状态";
        public const string m_strDEACTIVATE_DAT_F				= "作废日期";
        public const string m_strOPERATORID_CHR_F				= "操作人员";
        public const string m_strMODIFY_DAT_F					= "更新日期";
        public const string m_strPAYTYPEID_CHR_F				= "费用类别";
        public const string m_strRegistertime_dat				= "登记时间";
        public const string m_strRegisterman_vchr				= "登记人";
        public const string m_strModifytime_dat					= "资料修改时间";
        public const string m_strModifyman_vchr					= "资料修改人";
	}
}
