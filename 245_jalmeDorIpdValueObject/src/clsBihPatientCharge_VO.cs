using System;
using System.Reflection;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病人费用明细VO (t_opr_bih_patientcharge)
	/// </summary>
	[Serializable]
    public class clsBihPatientCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 病人及医嘱
		public string PchargeID = "";//费用ID
		public string PatientID = "";//病人ID
		public string RegisterID = "";//住院登记ID
		public string OrderID = "";//医嘱ID
		public string OrderExecID = "";//医嘱执行单ID
		public int OrderExecType = 0;//医嘱执行类型
		public string AttachOrderID = "";//关联医嘱ID
		public decimal AttachOrderBaseNum = 0;//关联医嘱基数
		public int PATIENTNURSE_INT = 0;//病人护理标志
		#endregion

		#region 收费项目
		public string ChargeItemID = "";//收费项目ID
		public string ChargeItemName = "";//收费项目名称
		public string SPEC_VCHR = "";//规格
		public string Unit = "";//单位
		public decimal UnitPrice = 0;//单价
		public decimal Amount = 0;//数量
		public decimal Discount = 0;//折扣比例
		public decimal NEWDISCOUNT_DEC = 0;//新折扣比例
		public int m_intDiscountFlag = 0;//折扣标志
		public decimal TotalMoney_dec = 0;//总金额
		public decimal AcctMoney_dec = 0;//记帐金额
		public double m_dblTotalDiffMoney = 0;//让利金额
		public string CalcCateID = "";//核算分类
		public string InvCateID = "";//发票分类
		public int Ismepay = 0;//是否自费
		public int IsRich = 0;//是否贵重
		public int PutMedicineFlag = 0;//摆药标志
		public string INSURACEDESC_VCHR = "";//医保类别说明
		public string SelfPayRatioInstru = "";//自付比例说明
		public string InsTreatment = "";//医保待遇
		public string m_strJNYBzfbl = "";//医保自付比例
		public int InsuranceFlag = 0;//医保标志
		public int m_intSortCode = 0;//排序号
		#endregion

		#region 药品及剂量
		public string m_strITEMSRCID_VCHR = "";//项目来源ID
		public int m_intITEMSRCTYPE_INT = 0;//项目来源类型
		public int m_intMEDICNETYPE_INT = 0;//药品类型
		public int m_intPUTMEDTYPE_INT = 0;//摆药类型
		public string m_strPUTMEDREQID_CHR = "";//摆药申请ID
		public decimal m_decSINGLEAMOUNT_DEC = 0;//单次数量
		public decimal m_decDOSAGE_DEC = 0;//剂量
		public string m_strDOSAGEUNIT_CHR = "";//剂量单位
		public decimal m_decPackqty = 0;//包装量
		public int m_intPlusFlag = 0;//附加标志
		public int m_intIPChargeFlag = 0;//住院收费标志
		public int m_intINUREFLAG = 0;//环境护理收费标志
		public int m_intExecFlag = 0;//执行标志
		#endregion

		#region 科室及医生
		public string ClacArea = "";//执行科室
		public string CreateArea = "";//开单科室
		public string CurAreaID = "";//当前病区
		public string CurBedID = "";//当前床位
		public string DoctorID = "";//医生ID
		public string Doctor = "";//医生姓名
		public string DoctorGroupID = "";//医生组ID
		public string CHARGEDOCTORID_CHR = "";//开医嘱医生ID
		public string CHARGEDOCTOR_VCHR = "";//开医嘱医生姓名
		public string CHARGEDOCTORGROUPID_CHR = "";//开医嘱医生组ID
		#endregion

		#region 状态及操作
		public string Des = "";//说明
		public int CreateType = 0;//生成类型
		public string Creator = "";//创建人
		public string CreateDat = "";//创建时间
		public string Operator = "";//操作员
		public string ModifyDat = "";//修改时间
		public string Deactivator = "";//作废人
		public string DeactivateDat = "";//作废时间
		public int Status = 0;//状态
		public int PStatus = 0;//费用状态
		public int NeedConfirm = 0;//是否需要确认
		public string ConfirmDat = "";//确认时间
		public string Confirmer = "";//确认人
		public string ConfirmerID = "";//确认人ID
		public int ActivateType = 0;//生效类型
		public string Activator = "";//生效人
		public string ActiveDat = "";//生效时间
		public int BmStatus = 0;//摆药状态
		public string RefundmentDat = "";//退费时间
		public string RefundmentChecker = "";//退费审核人
		public int IsConfirmRefundment = 0;//是否确认退费
		public string PayMoneyID = "";//结算ID
		public string DayaccountID = "";//日结ID
		public string ChearAccountDat = "";//结帐时间
		#endregion

		/// <summary>
		/// 把本对象的全部字段复制到目标对象
		/// </summary>
		/// <param name="p_objTarget">目标对象</param>
		public void m_mthCopyTo(clsBihPatientCharge_VO p_objTarget)
		{
			foreach (FieldInfo objField in typeof(clsBihPatientCharge_VO).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				objField.SetValue(p_objTarget, objField.GetValue(this));
			}
		}
	}
}
