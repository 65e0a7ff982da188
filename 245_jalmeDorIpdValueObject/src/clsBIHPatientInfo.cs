using System;
using System.Collections.Generic;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病人基本信息类
	/// </summary>
    [Serializable]
    public class clsBIHPatientInfo
	{
        #region 公有成员
		/// <summary>
		/// 登记ID
		/// </summary>
		public string m_strRegisterID = "";
		/// <summary>
		/// 病人ID
		/// </summary>
		public string m_strPatientID = "";
		/// <summary>
		/// 住院号
		/// </summary>
		public string m_strInHjalririaNo = "";	   
		/// <summary>
		/// 病人姓名
		/// </summary>
		public string m_strPatientName = "";   
        /// <summary>
        /// 病人一卡通号
        /// </summary>
        public string m_strPATIENTCARDID_CHR = "";     
		/// <summary>
		/// 性别
		/// </summary>
		public string m_strSex = "";		  
		/// <summary>
		/// 床位号
		/// </summary>
		public string m_strBedID = "";		  
		/// <summary>
		/// 床位号名称
		/// </summary>
		public string m_strBedName = "";		 
		/// <summary>
		/// 病区ID
		/// </summary>
		public string m_strAreaID = "";		
		/// <summary>
		/// 病区名称
		/// </summary>
		public string m_strAreaName = "";		 
		/// <summary>
		/// 诊断
		/// </summary>
		public string m_strDiagnose = "";
		/// <summary>
		/// 诊断ID
		/// </summary>
		public string m_strDiagnoseId = "";		
		/// <summary>
		/// 支付类别ID
		/// </summary>
		public string m_strPayTypeID = "";		 
		/// <summary>
		/// 支付类别
		/// </summary>
		public string m_strPayTypeName = "";  
		/// <summary>
		/// 科室ID
		/// </summary>
		public string m_strDeptID = "";	 
		/// <summary>
		/// 科室名称
		/// </summary>
		public string m_strDeptName = "";	  
		/// <summary>
		/// 住院状态
		/// </summary>
		public string m_strInpatientState = "";  
        /// <summary>
        /// 出生日期
        /// </summary>
		public DateTime m_dtBorn;
		/// <summary>
		/// 住院时间
		/// </summary>
		public DateTime m_dtInHjalriria;
		/// <summary>
		/// 住院次数
		/// </summary>
		public int m_intInTimes = 0;
		/// <summary>
		/// 门诊诊断
		/// </summary>
		public string m_strMzdiagnose_vchr = "";
		/// <summary>
		/// 诊断（医生个人保留）
		/// </summary>
		public string m_strDiagnose_vchr = "";
		/// <summary>
		/// 诊断ID(医生个人保留)
		/// </summary>
		public string m_strDiagnoseId_vchr = "";	  
		/// <summary>
		/// 费用控制比例
		/// </summary>
		public double m_dblLIMITRATE_MNY = 0.0;
		/// <summary>
		/// 年龄
		/// </summary>
		public string m_strAge = "";	
		/// <summary>
		/// 年龄
		/// </summary>
		public int m_intAge=0;
		/// <summary>
		/// 备注
		/// </summary>
		public string m_strREMARKNAME_VCHR = "";	
		/// <summary>
		/// 简介
		/// </summary>
		public string m_strDES_VCHR = "";	
		/// <summary>
		/// 医生ID
		/// </summary>
		public string m_strDOCTORID_CHR = "";		 
		/// <summary>
		/// 医生编码
		/// </summary>
		public string m_strDOCTORNO_CHR = "";   		 
		/// <summary>
		/// 医生姓名
		/// </summary>
		public string m_strDOCTOR_VCHR = "";	 	  
		/// <summary>
		/// 预交款
		/// </summary>
		public decimal m_decPreMoney = 0;
		/// <summary>
		/// 预用款
		/// </summary>
		public decimal m_decPreUseMoney =0;
		/// <summary>
		/// 结剩款
		/// </summary>
		public decimal m_decPrePayMoney = 0;    
        /// <summary>
        /// 结清款
        /// </summary>
        public decimal m_decClearMoney = 0;
		/// <summary>
		/// 垫支款
		/// </summary>
		public decimal m_decVerticalMoney = 0;	  
		/// <summary>
		/// 有无备注
		/// </summary>
		public int m_intREMARK_INT = 0;	 	  
		/// <summary>
		/// 未收费标志
		/// </summary>
		public int m_intCHARGECTL_INT = 0;	     
		/// <summary>
		/// 住院状态
		/// </summary>
		public string m_strSTATE_INT = "";
		/// <summary>
		/// 累计自付金额
		/// <summary>
		public decimal m_decinsuredsum_mny = 0;	
        /// <summary>
        /// 饮食类别
        /// </summary>
        public string m_strEatdiccate = "";
        /// <summary>
        /// 护理级别
        /// </summary>
        public string m_strNursecate = "";
        /// <summary>
        /// 家庭电话
        /// </summary>
        public string m_strHOMEPHONE_VCHR = "";
        /// <summary>
        /// 获取或设置病人透支金额
        /// </summary>
        public double m_dblOverDraftMNY;
        /// <summary>
        /// 总款余额
        /// </summary>
        public decimal m_dblMoneySum = 0;

        /// <summary>
        /// 可支会金额--根据透配界面 m_dblMoneySum-本次透支金额（如果有本次透支，在透支界面做上过渡）
        /// <summary>
        public decimal m_dcmMoneyCanUse = 0;
        /// <summary>
        /// 透支开始日期
        /// </summary>
        public DateTime m_dtmOverDraftStartDate = DateTime.MinValue;

        /// <summary>
        /// 透支截止日期
        /// </summary>
        public DateTime m_dtmOverDraftStopDate = DateTime.MaxValue;

        /// <summary>
        /// 预用款可用金额
        /// 透支控制金额-预存款-已经发出费用（即预用款）
        /// <summary>
        public decimal m_dcmOverDraftCanUse = 0;
        /// <summary>
        /// 需要获取当前病人是否有未确认费用的registerId列表
        /// 如果没有确认费用则直接将结床状态设置为正常出院
        /// 再次收费后再手动修改结床状态
        /// <summary>
        public List<String> m_lstRegisterIDForMoney;

        /// <summary>
        /// 当然用款类型0-无透支，1-透支中，2-清帐中转，3-结清中
        /// 用于流转状态的控制处理
        /// <summary>
        public int m_intOverDraftKind = 0;

        /// <summary>
        /// 当日费用合计
        /// 提供:诊断录入中出院时查询当日费用
        /// <summary>
        public decimal m_dcmIntradayFee = 0;  

        /// <summary>
        /// 当日未执行费用
        /// <summary>
        public decimal m_dcmIntradayFeeNot = 0;

        /// <summary>
        /// 未确认费用
        /// <summary>
        public decimal m_dcmNotConfirm = 0;
        /// <summary>
        /// 病人类型
        /// <summary>
        public int m_intPatientNotype_int = 1;

        /// <summary>
        /// 病人状态
        /// <summary>
        public int m_intPStatus = 0;
        /// <summary>
        /// 医嘱新医保标志
        /// <summary>
        public int m_intNewFlags = 0;
        /// <summary>
        /// 新生儿体重
        /// <summary>
        public int m_intWeight = 0;
        /// <summary>
        /// 路径状态
        /// <summary>
        public string m_intCpStatus = String.Empty;
        /// <summary>
        /// 地址
        /// <summary>
        public string m_strAddress = String.Empty;
        /// <summary>
        /// 参保号
        /// <summary>
        public string m_strInsuranceId = String.Empty;
        /// <summary>
        /// 公费证号
        /// <summary>
        public string m_strGovCard = String.Empty;
        /// <summary>
        /// 身份证号
        /// <summary>
        public string m_strIDCard = String.Empty;
        #endregion
    }
}
