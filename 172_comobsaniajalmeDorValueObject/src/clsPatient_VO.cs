using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPatientVO:病人数据对象
	/// </summary>
	[Serializable]
	public class clsPatientVO:clsPersonVO
	{
		// 病人类型名称
		public clsPatientType_VO objPatType;
		public string strPatType;
		// 血型
		// ( 
		//   0	A Rh-
		//   1	A Rh+
		//   2	B Rh-
		//   3  B Rh+
		//   4	AB Rh-
		//   5  AB Rh+
		//   6  O Rh-
		//   7  O Rh+
		// )
		public string m_strBLOODTYPE_CHR;
		//是否过敏
		// ( 
		//   0	否
		//   1	是
		// )
		public int m_intIFALLERGIC_INT;
		public string m_strALLERGICDESC_VCHR;
		// 身份证号
		public string m_strGOVCARD_CHR;
		// 困难信息备注
		public string m_strDIFFICULTY_VCHR;
		/// <summary>
		/// OPTIMES_INT is a string field despite its _INT suffix.
		/// </summary>
		public string OPTIMES_INT;
		public int m_intERNALFLAG_INT;
		public string m_strRegistertime_dat; //登记时间
		public string m_strRegisterman_vchr;//登记人
		public string m_strModifytime_dat; //资料修改时间
		public string m_strModifyman_vchr;//资料修改人

		/// <summary>
		/// These fields start null and intStatus starts at 1; the derived class repeats several of
		/// them with empty-string defaults.
		/// </summary>
		public string strPatientID=null;
		public string strInPatientID=null;
		public string strModifyDate=null;
		public string strID_Card=null;
		public string strInsuranceID=null;
		public string strPatientCardID=null;
		public string strPatientCard_IssueDate=null;
		public bool blnNewPatientCard=false;
		public string strOccupation=null;
		public string strEmployer=null;
		public string strFirstVisitDate=null;
		public int intIsEmployee=0;
		public int intStatus=1;
		public string strDeactivated_Date=null;
		public string strOperatorID=null;
	}
	/// <summary>
	/// clsPatient_VO 的摘要说明
	/// </summary>
	/// 
	[Serializable]
	public class clsPatient_VO:clsPatientVO
	{		
		/// <summary>
		/// This is the only string field in this class without a default, so it starts null.
		/// </summary>
		public string m_strINPATIENTTEMPID_VCHR;
		public string m_strPATIENTID_CHR="";		/*--病人编号--*/
		public string m_strINPATIENTID_CHR="";		/*--住院号--*/
		//种族
		//(
		//	 1  黄
		//	 2  白
		//	 3  黑
		//   4  棕黄
		//)
		
		public string m_strLASTNAME_VCHR="";		/*--病人姓--*/
		public string m_strIDCARD_CHR="";			/*--身份证号--*/
		//可查询列
		//婚姻状况
		// ( 
		//   1 单身
		//   2 已婚
		//   3 离婚
		//   4 丧偶
		//   5 交往中
		// )
		public string m_strMARRIED_CHR="";			 /*  婚否	*/
		public string m_strBIRTHPLACE_VCHR="";		/*--出生地--*/
		public string m_strHOMEADDRESS_VCHR="";		/*--住址--*/
		// 性别
		//(
		// 1 男
		// 2 女
		// 3 不详
		//)
		public string m_strSEX_CHR=""; /*--性别--*/
		public string m_strNATIONALITY_VCHR="";	/*--国藉--*/
		public string m_strFIRSTNAME_VCHR="";	/*--病人姓名--*/
		//可查询列
		public string m_strBIRTH_DAT="";			/*--出生日期--*/
		public string m_strRACE_VCHR="";			/*--民族--*/
		//可查询列
		public string m_strNATIVEPLACE_VCHR="";		/*--藉贯--*/
		// 承担某种专门职业的工作者,它是以从事某种活动为条件,赖以获取维持生活资料的方式   
		public string m_strOCCUPATION_VCHR="";		/*--职业--*/
		public string m_strNAME_VCHR="";			/*--病人姓名--*/
		//可查询列
		public string m_strHOMEPHONE_VCHR="";		/*--本人电话--*/
		public string m_strOFFICEPHONE_VCHR="";		/*--办公室电话--*/
		public string m_strINSURANCEID_VCHR="";		/*--社保\医保\医疗证号--*/
		public string m_strMOBILE_CHR="";			/*--移动电话--*/
		public string m_strOFFICEADDRESS_VCHR="";	/*--办公室地址--*/
		public string m_strEMPLOYER_VCHR="";		/*--工作单位--*/
		public string m_strOFFICEPC_VCHR="";		/*--办公室邮编--*/
		public string m_strHOMEPC_CHR="";			/*--住址邮编--*/
		public string m_strEMAIL_VCHR="";			/*--电子邮箱--*/
		public string m_strCONTACTPERSONFIRSTNAME_VCHR="";	/*--联系人姓名--*/
		public string m_strCONTACTPERSONLASTNAME_VCHR="";	/*--联系人姓名--*/
		public string m_strCONTACTPERSONADDRESS_VCHR="";	/*--联系人地址--*/
		public string m_strCONTACTPERSONPHONE_VCHR="";		/*--联系人电话--*/
		public string m_strCONTACTPERSONPC_CHR="";			/*--联系人邮编--*/
		//与病人反联系关系(
		//   1 父子
		//   2 父女
		//   3 母子
		//   4 母女
		//   5 夫妻
		//   6 兄弟 
		//   7 姐妹
		//   8 兄妹
		//   9 姐弟
		//   10 亲戚 
		//   11 朋友
		//   12 同事 
		//   13 邻居 
		//   14 本人
		//   15 其他
		//)
		public string m_strPATIENTRELATION_VCHR="";			/*--关系--*/
		/// <summary>
		/// First-visit, birth and admission dates are strings, not DateTime, and default to empty.
		/// </summary>
		public string m_strFIRSTDATE_DAT="";					/*--初诊日期--*/
		/// <summary>
		/// Starts at -1, unlike intIsEmployee in the base class, which starts at 0.
		/// </summary>
		public int m_intISEMPLOYEE_INT=-1;					/*--是否员工--*/
		//病人状态
		// (
		//   1  正常--Normal
		//   2  作废--Deactivated
		// )
		public int m_intSTATUS_INT=1;						/*--状态--*/
		public string m_strDEACTIVATE_DAT="";				/*--作废日期--*/
		//操作人ID
		public string m_strOPERATORID_CHR="";				/*--操作人员--*/
		public string m_strMODIFY_DAT="";						/*--更新日期--*/
		// 通过该费用类型确立该病人的费用设置
		public string m_strPAYTYPEID_CHR="";						/*--费用类别--*/
		/// <summary>
		/// The visit count exists as both a string and an int (-1 by default); this class never
		/// keeps them in step.
		/// </summary>
		public string m_strOPTIMES_INT="";						/*--门诊次数--*/
		public int m_intOPTIMES_INT=-1;						/*--门诊次数--*/
		public string m_strDIAGNOSEID_CHR="";					/*--临床诊断ID--*/
		public string m_strINAREADATE_DAT="";					/*--入院时间--*/
		/// <summary>
		/// Images and byte arrays start null, and nothing here converts between them.
		/// </summary>
		public System.Drawing.Image m_imgFingerprint=null;					/* 指纹*/
		public byte[] m_byteFinger=null;
		public byte[] m_byteImg=null;
		public System.Drawing.Image m_imgPatient=null;
		/// <summary>
		/// 医保办理的住院金额
		/// </summary>
		public decimal m_decInsuredMoney=0;
		/// <summary>
		/// 医保办理住院的支付次数
		/// </summary>
		public decimal m_decInsuredPayTime=0;
		/// <summary>
		/// 医保办理住院的累计金额
		/// </summary>
		public decimal m_decInsuredPayMoney=0;
		/// <summary>
		/// 医保支付比例
		/// </summary>
		public decimal m_decInsuredPayScale=100;
		/// <summary>
		/// 病人籍贯
		/// </summary>
		public string m_strResidencePlace =string.Empty; 
		/// <summary>
		/// 病人区县
		/// </summary>
		public string m_strDistrict =string.Empty; 

		/// <summary>
		/// These four have the same names as base-class fields and hide them. Code that reads
		/// through a clsPatientVO reference gets the base fields, which start null.
		/// </summary>
		public string m_strRegistertime_dat=string.Empty; //登记时间
		public string m_strRegisterman_vchr=string.Empty;//登记人
		public string m_strModifytime_dat=string.Empty; //资料修改时间
		public string m_strModifyman_vchr=string.Empty;//资料修改人

		/// <summary>
		/// 村居
		/// </summary>
		public string m_strVillageAddress =string.Empty; 
	}
}
