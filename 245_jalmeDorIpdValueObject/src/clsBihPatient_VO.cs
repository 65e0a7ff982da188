using System;
using jalmeDor.Ins.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 住院病人信息VO (病人信息控件、结算、医保上传、打印共用)
	/// </summary>
	[Serializable]
    public class clsBihPatient_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 病人基本信息
		public string RegisterID = "";//住院登记ID
		public string PatientID = "";//病人ID
		public string Zyh = "";//住院号
		public string Name = "";//姓名
		public string Sex = "";//性别
		public string Age = "";//年龄
		public string IdCard = "";//身份证号
		#endregion

		#region 住院信息
		public string InHjalririaDate = "";//入院日期
		public string OutHjalririaDate = "";//出院日期
		public string InDiagnos = "";//入院诊断
		public string m_strDIAGNOSEID_CHR = "";//入院诊断ICD编码
		public string Diagnose = "";//诊断
		public string AreaID = "";//病区ID
		public string AreaName = "";//病区名称
		public string m_strCurrentDeptID = "";//当前科室ID
		public string m_strCurrentDeptName = "";//当前科室名称
		public string BedID = "";//床位ID
		public string BedNO = "";//床号
		public string HistoryBedNO = "";//历史床号
		public string DoctorID = "";//主管医生ID
		public string DoctorName = "";//主管医生姓名
		public string DoctorGroupID = "";//医生组ID
		public int Status = 0;//病人状态
		public int FeeStatus = 0;//费用状态
		#endregion

		#region 费用信息
		public string PayTypeID = "";//费用类别ID
		public string Fee = "";//费用类别名称
		public decimal TotalFee = 0;//费用总额
		public decimal AccChargeFee = 0;//记帐金额
		public decimal CompleteClearFee = 0;//已结费用
		public decimal WaitChargeFee = 0;//待结费用
		public decimal BalanceMoney = 0;//预交金余额
		public double m_dblOverDraftMNY = 0;//可欠费额
		public int SpecChargeCtrl = 0;//特殊记帐控制 0-不允许欠费记帐
		#endregion

		#region 医保信息
		public string m_strJYDJH = "";//交易登记号(门诊流水号)
		public string m_strMedicCode = "";//医保编号
		public string m_strAloneEntityCode = "";//独立核算单位编码
		public clsYBCharge_VO m_objYBChargeVO;//医保结算信息,未结算为null
		#endregion
	}
}
