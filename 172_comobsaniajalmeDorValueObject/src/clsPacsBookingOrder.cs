using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsPacsBookingOrder  的摘要说明。
	/// </summary>
	[Serializable]
	public class clsPacsBookingOrder:clsJALMEDOR_BaseVO
	{
		#region member
       
		///<summary>
		///申请ID
		///</summary>
		public string m_strORDER_ID_CHR;
		///<summary>
		///修改日期
		///</summary>
		public string m_strMODIFY_DAT;
		///<summary>
		///类别ID
		///</summary>
		public string m_strCATEGORY_ID_CHR;
		///<summary>
		///部位ID
		///</summary>
		public string m_strPART_ID_CHR;
		///<summary>
		///一定时间内检查序号
		///</summary>
		public int m_intSEQ_ORDER_INT;
		///<summary>
		///门诊ID
		///</summary>
		public string m_strPATIENT_ID_CHR;
		///<summary>
		///门诊号
		///</summary>
		public string m_strPATIENT_NO_CHR;
		///<summary>
		///科室ID
		///</summary>
		public string m_strDEPT_ID_CHR;
		///<summary>
		///预约检查日期
		///</summary>
		public string m_strCHECK_DATE_DAT;
		///<summary>
		///检查标识
		///</summary>
		public int m_intCHECK_FLAG_INT;
		///<summary>
		///备注
		///</summary>
		public string m_strREMARK_VCHR;
		///<summary>
		///数据状态
		///</summary>
		public int m_intPSTATUS_INT;
		///<summary>
		///原始申请ID（打印后为空）
		///</summary>
		public string m_strAPP_ORDER_ID_CHR;
		///<summary>
		///原始申请标识
		///</summary>
		public int m_intAPP_ORDER_FLAG_INT;
		///<summary>
		///申请检查号
		///</summary>
		public string m_strORDER_NO_VCHR;
		///<summary>
		///操作员
		///</summary>
		public string m_strOPERATOR_ID_CHR;
		///<summary>
		///科室名称
		///</summary>
		public string m_strDEPT_NAME_VCHR;
		///<summary>
		///姓名
		///</summary>
		public string m_strPATIENT_NAME_VCHR;
		///<summary>
		///医生ID
		///</summary>
		public string m_strDOCTOR_ID_CHR;
		///<summary>
		///医生姓名
		///</summary>
		public string m_strDOCTOR_NAME_VCHR;
		///<summary>
		///住院号
		///</summary>
		public string m_strINPATIENT_NO_CHR;
		///<summary>
		///性别
		///</summary>
		public string m_strSEX_CHR;
		///<summary>
		///床号
		///</summary>
		public string m_strBEDNO_CHR;
		///<summary>
		///年龄
		///</summary>
		public string m_strAGE_CHR;
		///<summary>
		///StudyUID
		///</summary>
		public string m_strStudyUID;
		///<summary>
		///曝光次数
		///</summary>
		public int m_intEXPOSAL_TIMES;
		///<summary>
		///机器ID
		///</summary>
		public string m_strMACHINE_ID;
		///<summary>
		///报告ID
		///</summary>
		public string m_strReportID;
		///<summary>
		///临床诊断
		///</summary>
		public string m_strCLINICDIANOSE_VCHR;
		///<summary>
		///检查部位
		///</summary>
		public string m_strPartName;
		///<summary>
		///结果报告
		///</summary>
		public string m_strResultReport_VCHR;
		///<summary>
		///技师姓名
		///</summary>
		public string m_strTechDoctorName;
        /// <summary>
        /// These fields have no description; like the other fields of this class they start null,
        /// and dates such as m_strMODIFY_DAT and m_strCHECK_DATE_DAT are strings, so parsing falls
        /// to the caller.
        /// </summary>
        public string m_strScheprostepId_CHR;
        public string m_strTechDoctorID;
        public string m_strStatus;
		/// <summary>
		/// The only field with an explicit default; every other int in this class starts at the
		/// language default of 0, including m_intSEQ_ORDER_INT, m_intCHECK_FLAG_INT and
		/// m_intEXPOSAL_TIMES.
		/// </summary>
		public int m_intDoubleBlind=0;

		#endregion
	}
}
