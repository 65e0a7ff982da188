/*
 * Provides the Chinese display labels for patient fields as compile-time constants. The class has
 * no instance state, and its constructor does nothing. Because the labels are const, C# copies
 * their values into every assembly that uses them at compile time. Changing a label therefore
 * needs those callers to be recompiled. Most names match a clsPatient_VO field name with an _F
 * suffix added.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatientField 的通用信息
	/// </summary>

	[Serializable]
	public class clsPatientField:clsJALMEDOR_BaseVO
	{
		public clsPatientField()
		{
		}
		/// <summary>
		/// This name has no underscore before the F, unlike the others, so it must be referenced
		/// with exactly this spelling.
		/// </summary>
		public const string m_strPATIENTCARDID_CHRF="诊疗卡号";							/*诊疗卡号*/
		public const string m_strPATIENTID_CHR_F="病人编号";									/*病人编号*/
		public const string m_strINPATIENTID_CHR_F="住院号";									/*住院号*/
		public const string m_strLASTNAME_VCHR_F="病人姓";									/*病人姓*/
		//共用信息
		public const string m_strIDCARD_CHR_F="身份证号";										/*身份证号*/

		//可查询列
		public const string m_strMARRIED_CHR_F="婚否";										/*婚否*/
		public const string m_strBIRTHPLACE_VCHR_F="出生地";									/*出生地*/
		public const string m_strVILLAGEADDRESS_VCHR_F="村居";                               /*村居*/
		public const string m_strHOMEADDRESS_VCHR_F="住址";									/*住址*/
		//共用信息
		public const string m_strSEX_CHR_F="性别";												/*性别*/
		public const string m_strNATIONALITY_VCHR_F="国藉";									/*国藉*/
		/// <summary>
		/// Has the same label as m_strNAME_VCHR_F below, so the label alone cannot show which of
		/// the two fields a column came from.
		/// </summary>
		public const string m_strFIRSTNAME_VCHR_F="病人姓名";									/*病人姓名*/
		//可查询列
		public const string m_strBIRTH_DAT_F="出生日期";										/*出生日期*/
		//可查询列
		public const string m_strRACE_VCHR_F="民族";											/*民族*/
		public const string m_strNATIVEPLACE_VCHR_F="藉贯";									/*藉贯*/
		public const string m_strOCCUPATION_VCHR_F="职业";									/*职业*/
		public const string m_strNAME_VCHR_F="病人姓名";									/*病人姓名*/
		//可查询列
		public const string m_strHOMEPHONE_VCHR_F="本人电话";									/*本人电话*/
		public const string m_strOFFICEPHONE_VCHR_F="办公室电话";								/*办公室电话*/
		//共用信息
		public const string m_strINSURANCEID_VCHR_F="社保\\医保\\医疗证号";								/*社保\医保\医疗证号*/
		public const string m_strMOBILE_CHR_F="移动电话";										/*移动电话*/
		public const string m_strOFFICEADDRESS_VCHR_F="办公室地址";							/*办公室地址*/
		public const string m_strEMPLOYER_VCHR_F="工作单位";									/*工作单位*/
		public const string m_strOFFICEPC_VCHR_F="办公室邮编";								/*办公室邮编*/
		public const string m_strHOMEPC_CHR_F="住址邮编";										/*住址邮编*/
		public const string m_strEMAIL_VCHR_F="电子邮箱";										/*电子邮箱*/
		/// <summary>
		/// Both contact-name constants hold the same label, so the first-name and last-name columns
		/// display identically.
		/// </summary>
		public const string m_strCONTACTPERSONFIRSTNAME_VCHR_F="联系人姓名";			/*联系人姓名*/
		public const string m_strCONTACTPERSONLASTNAME_VCHR_F="联系人姓名";			/*联系人姓名*/
		public const string m_strCONTACTPERSONADDRESS_VCHR_F="联系人地址";			/*联系人地址*/
		public const string m_strCONTACTPERSONPHONE_VCHR_F="联系人电话";				/*联系人电话*/
		public const string m_strCONTACTPERSONPC_CHR_F="联系人邮编";					/*联系人邮编*/
		public const string m_strPATIENTRELATION_VCHR_F="关系";					    /*关系*/
		public const string m_strFIRSTDATE_DAT_F="初诊日期";							/*初诊日期*/
		/// <summary>
		/// Despite the int prefix, this is a string constant like every other member of the class.
		/// </summary>
		public const string m_intISEMPLOYEE_INT_F="是否员工";								/*是否员工*/
		//病人状态
		public const string m_intSTATUS_INT_F="状态";										/*状态*/
		public const  string m_strDEACTIVATE_DAT_F="作废日期";								/*作废日期*/
		public const  string m_strOPERATORID_CHR_F="操作人员";								/*操作人员*/
		public const  string m_strMODIFY_DAT_F="更新日期";									/*更新日期*/
		//费用类别
		public const  string m_strPAYTYPEID_CHR_F="费用类别";								/*费用类别*/
		#region 诊疗卡新增加的信息
		/// <summary>
		/// These four constants have no _F suffix and share their names with clsPatient_VO fields,
		/// but here they hold labels, not patient values.
		/// </summary>
		public const string m_strRegistertime_dat="登记时间";							/*登记时间*/
		public const string m_strRegisterman_vchr="登记人";							/*登记人*/
		public const string m_strModifytime_dat="资料修改时间";							/*资料修改时间*/
		public const string m_strModifyman_vchr="资料修改人";							/*资料修改人*/
		#endregion
	}
}
