using System;


namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// A western-medicine line. m_decDiscount starts at 0 here, while clsRecipeDetail_VO starts its
    /// discount at 1, so set it explicitly when copying between them. m_intOPChargeFlag is a short,
    /// so the free or charged choice travels as a number. m_strRowNo2 starts as empty text, while
    /// the other IDs start null. m_decTolQty and m_decDays start at 0.
    /// </summary>
    [Serializable]
    public class clsOutpatientPWMRecipeDe_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊处方主键 - 关键字段
        /// </summary>
        public string m_strOutpatRecipeID;

        /// <summary>
        /// 行序号 - 关键字段
        /// </summary>
        public string m_strRowNo;

        /// <summary>
        /// 项目ID - 关键字段
        /// </summary>
        public string m_strItemID;

		/// <summary>
		/// 处方明细ID
		/// </summary>
		public string m_strRowNo2="";

        /// <summary>
        /// 单位
        /// </summary>
        public string m_strUnit;

        /// <summary>
		/// 数量
		/// </summary>
		public decimal m_decQty =0;

		/// <summary>
		/// 单价
		/// </summary>
		public decimal m_decPrice =0;

		/// <summary>
		/// 总价
		/// </summary>
		public decimal m_decTolPrice =0;

		/// <summary>
		/// 总数量
		/// </summary>
		public decimal m_decTolQty=0;

		/// <summary>
		/// 折扣
		/// </summary>
		public decimal m_decDiscount =0;

        /// <summary>
        /// 药品用法ID
        /// </summary>
        public string m_strUsageID;

        /// <summary>
        /// 剂量 - 西药处方用
        /// </summary>
        public decimal m_decDosage;

        /// <summary>
        /// 剂量单位 - 西药处方用
        /// </summary>
        public string m_strDosageunit;

        /// <summary>
        /// 频次 - 西药处方用
        /// </summary>
        public string m_strFrequency;
        /// <summary>
        /// 药品使用天数
        /// </summary>
        public decimal m_decDays =0;

        /// <summary>
        /// 门诊处方明细ID
        /// </summary>
        public string m_strOutpatRecipeDeID;

        /// <summary>
        /// 接收科室ID
        /// </summary>
        public string m_strExecDeptID = "";
        /// <summary>
        /// 接收科室名称
        /// </summary>
        public string m_strExecDeptName = "";

        /// <summary>
        /// 皮试结果，0为阴性，1为阳性 【+，-】
        /// </summary>
        public string m_strHYPETEST_INT;

        /// <summary>
        /// 药品加注说明
        /// </summary>
        public string m_strDESC_VCHR;

        /// <summary>
        /// 父药品用法ID, 5个药品关联收取附材时的处理
        /// </summary>
        public string m_strUSAGEPARENTID_VCHR;

        /// <summary>
        /// 药品父费项ID, 5个药品关联收取附材时的处理
        /// </summary>
        public string m_strATTACHPARENTID_VCHR; 
        /// <summary>
        /// 费项规格 - 药品名称
        /// </summary>
        public string m_strItemspec;
        /// <summary>
        /// 附材基数
        /// </summary>
        public decimal m_decAttachitembasenum;
        /// <summary>
        /// 用法基数
        /// </summary>
        public decimal m_decUsageitembasenum;
        /// <summary>
        /// 费项名称
        /// </summary>
        public string m_strItemname;
        /// <summary>
        /// 计价类型；0：药品；2：中药；3：成药
        /// </summary>
        public int m_intDeptmed;
        /// <summary>
        /// 免费范围[勾选该项，则不计入收费]； False：计价；True：免费 
        /// </summary>
        public short m_intOPChargeFlag;
        /// <summary>
        /// Both are text, as in clsRecipeDetail_VO. Parse the scale before use.
        /// </summary>
        public string UnitType = "";//单位类型
        public string UnitScale = "";//换算系数
	}
}
