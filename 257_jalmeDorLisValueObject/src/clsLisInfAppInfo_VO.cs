/*
 * Application information for one lab request. It holds patient identity, sample type, the
 * requesting doctor and department, dates kept as strings, integer flags, charge details and
 * physical-exam IDs. clsLisInfAppMain_VO extends it with sample and report fields.
 */
using System;
namespace jalmeDor.Lis.ValueObject
{
	//类名:	clsLisInfAppInfo_VO.cs
	//功能:	LIS申请信息对象

	[Serializable()]
	public class clsLisInfAppInfo_VO: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
	{
		
		public string m_strRegisterID;
		public string m_strPatientCardID;           //病历号 2
		public string m_strInPatientID;             //住院号 3
		public string m_strPePatientID;
		public string m_strPatientName;             //病员姓名 4
		public string m_strSex;                     //性别 5
		public string m_strAge;                     //年龄 6
		public string m_strBirthDate;               //出生日期
		/// <summary>
		/// A string, like the birth date. Nothing here converts or compares it.
		/// </summary>
		public string m_strAgeReferenceDate;			//年龄参考时间
		public string m_strSampleTypeID;            //样品类型 7
		/// <summary>
		/// An enum field, so it starts at the enum's zero value until assigned.
		/// </summary>
		public LisPatientType m_enuPatientType;     //病员类型
		public string m_strAppDoctorID;             //申请医师 14
		public string m_strAppDoctorName;           //申请医师姓名
		public string m_strAppDeptID;               //申请科室 12
		public string m_strAppDeptName;             //申请科室名称
		public string m_strBedNO;                   //床位 11
		public string m_strAppDate;                 //申请日期 9
		public string m_strDiagnose;                //病症诊断 15
		/// <summary>
		/// The int flags here start at 0 when they are not set.
		/// </summary>
		public int m_intEMERGENCY_INT;             // 紧急
		public int m_intSPECIAL_INT;
		public string m_strAPPLICATION_ID;          //业务申请id
		public int m_intFORM_INT;
        public string m_strPATIENTID;

        /// <summary>
        /// Starts at -1, unlike the other int fields, which start at 0.
        /// </summary>
        public int m_intChargeState = -1;
        public string m_strChargeInfo;              //收费信息
        public string m_strCheckContent;//检验项目内容
        public string m_strOperatorID; //申请登记人id
        /// <summary>
        /// Separate from m_strBarCode in clsLisInfAppMain_VO. C# names are case-sensitive, so a
        /// subclass instance carries both fields.
        /// </summary>
        public string m_strBarcode;
        public int m_intDoubleBlind; //0-单 1-双 2-污
        public int m_intPatTimes; //病人就诊次数
		public string m_strPEDetailID;//体检detailid
		public string m_strPEID;
		public string m_strPENO;
        public string m_strOUTPATRECIPEID;



	}



}
