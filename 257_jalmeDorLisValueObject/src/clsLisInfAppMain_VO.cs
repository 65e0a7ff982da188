/*
 * Two records. clsLisInfAppMain_VO extends clsLisInfAppInfo_VO with a sample ID, barcode, group
 * IDs, acceptance date, sample status and a report status that starts at InitialStatus.
 * clsLisApplyReportInfo_VO is a separate flat record of mostly string fields plus a print count
 * and a print date.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
	//类名:	clsLisInfAppMain_VO.cs
	//功能:	LIS申请信息对象

	[Serializable()]
	public class clsLisInfAppMain_VO: clsLisInfAppInfo_VO 
	{
        public string m_strSAMPLE_ID;//中心标本ID
        /// <summary>
        /// Set independently of the inherited m_strBarcode. Both exist on every instance.
        /// </summary>
        public string m_strBarCode;//条码

		public string m_strCUSTOM_GROUP_ID_CHR;
		 public string m_strAcceptDate;
		 public string m_strREPORT_GROUP_ID_CHR;
		 public String m_strCheckFrom_NO; //检验申请单编号
		 public String m_strHjalririaID;
		 public String m_strExecDeptID;
         public String m_strSampleStatus;
         public String m_strAppSummary;
         /// <summary>
         /// Chains to the base constructor, so inherited initializers such as m_intChargeState = -1
         /// still apply.
         /// </summary>
         public clsLisInfAppMain_VO() : base() { }

         /// <summary>
         /// Every new instance starts at LisReportStatus.InitialStatus.
         /// </summary>
         public LisReportStatus m_enuReportStatus = LisReportStatus.InitialStatus;

	}

	[Serializable()]
	public class clsLisApplyReportInfo_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string m_strChargeState;
		public string m_strOutPatientNO;
		public string m_strPatientInHjalririaNO;
		public string m_strApplicationNO;
		public string m_strPatientName;
		public string m_strSex;
		public string m_strAge;
		public string m_strSampleType;
		public string m_strCollector;
		public string m_strCollectDat;
		public string m_strApplyer;
		public string m_strApplyDat;
		public string m_strApplyDept;
		public string m_strBedNO;
		public string m_strCheckContent;
		public string m_strChargeInfo;
		public string m_strDiagnose;
		public int m_intPRINTED_NUM;
		/// <summary>
		/// A DateTime field that is never assigned holds DateTime.MinValue.
		/// </summary>
		public DateTime m_dtPRINTED_DATE;
		public string m_strBarCode;
		public string m_strEmergency;
		public string m_strPatientType;
		public string m_strBirthday;
		public string m_strRefenceDay;
		public string m_strSampleID;
		public string m_strContainer_vchr;//样品容器
		public string m_strCapacity_vchr;//样品容量
	}
}
