/*
 * Carries one inpatient payment record between layers: amounts as decimals, employee and date
 * fields as strings, integer flags for posting, class and type, and references to insurance and
 * bank-card objects. clsSFLB_log records one change of a charge item's fee type, keeping the value
 * before and after together with the operator.
 */
using System;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsBihCharge_VO 的摘要说明。
	/// </summary>
	[Serializable]
    public class clsBihCharge_VO: jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string ChargeNo="";
		public string BillNO="";//发票号ID
		public string RegisterID="";
		public string PatientID="";//病人ID
		public string PayTypeID="";
		public string PatientType="";
		/// <summary>
		/// These five sums are separate fields, and nothing here checks that the parts add up to
		/// TotalSum.
		/// </summary>
		public decimal TotalSum=0;
		public decimal SbSum=0;
		public decimal AcctSum=0;
		public decimal DiscarSum=0;
		public decimal YiBaoSum=0;
		public string OperEmp="";
		public string OperDate="";
		public string RecEmp="";
		public string RecDate="";
		public string CurrAreaID = "";
        public int RecFlag = 0;//落账标记,1－已落账,0-未落账
		public int Class=0;
        public int Type = 0;//充值标志 -为0，预交为1
        /// <summary>
        /// 列示标记 -为0，正常写入数据库为1,医保保存未上传成功不写入数据库为2
        /// </summary>
		public int Status=0;//列示标记 -为0，正常写入数据库为1,医保保存未上传成功不写入数据库为2
		/// <summary>
		/// These object references have no initializer, so they are null on a new instance until a
		/// caller assigns them.
		/// </summary>
		public clsYBCharge_VO objYBCharge;//医保缴款信息
		public clsYBPatientChargeInfo_VO objYBCharge_Tornevel;//参数初始化时传进来的本次缴费的信息(广西桂林)
		public clsYYTVO_ICBC m_objYYTVO_ICBC;//银行VO
		public clsYYTVO_TELTEVAN m_objYYTVO;//银行VO
		public clsYYTVO_CCBUNIONPAY m_objYYTVO_CCBUNIONPAY;//银联卡VO
		public clsBihPatient_VO[] m_objBabyInfoVo;//婴儿信息VO
        public int ArrearageType = -1;   // 取消欠款原因  0自动 1指定人员 2他人  -1未操作
        /// <summary>
        /// 上传医保标志
        /// </summary>
        public string SaveYbFlag = "";
	}

    [Serializable]
    public class clsSFLB_log : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strSEQ = string.Empty;           // 序列id
        public string m_strPChargeID = string.Empty;       // 预交金ID
        public string m_strEmpID = string.Empty;         // 操作员ID
        public string m_strEmpName = string.Empty;       // 操作员姓名
        /// <summary>
        /// Stamped with the local clock when the object is built, not when it is saved, so a log
        /// built early and stored later carries the earlier time.
        /// </summary>
        public DateTime m_dtmCreate = System.DateTime.Now;  // 创建时间
        public string m_strNewSFLBBH = string.Empty;     // 调整后费用类型
        public string m_strOLDSFLBBH = string.Empty;     // 调整前费用类型
        public string m_strItemID = string.Empty;        // 收费项目ID
    }
}
