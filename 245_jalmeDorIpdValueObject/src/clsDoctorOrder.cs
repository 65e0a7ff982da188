using System;

namespace jalmeDor.Ipd.ValueObject
{	
	#region clsOrderClass_VO
	/// <summary>
	/// clsOrderClass_VO
	/// </summary>
	[Serializable]
    public class clsOrderClass_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Order class lookup row. The serial number is an int that defaults to 0, while code, name
		/// and input code are null until filled.
		/// </summary>
		public clsOrderClass_VO()
		{
		}

        /// <summary>
        /// 医嘱标识
        /// </summary>
        public int m_intSERIAL_NO;
        /// <summary>
        /// 医嘱类型
        /// </summary>
        public string m_strORDER_CLASS_CODE;
        /// <summary>
        /// 医嘱类型
        /// </summary>
        public string m_strORDER_CLASS_NAME;
        /// <summary>
        /// 助记码
        /// </summary>
        public string m_strINPUT_CODE;
	}
	#endregion

    #region clsDoctorOrder_VO
    /// <summary>
    /// clsDoctorOrder_VO
    /// </summary>
    [Serializable]
    public class clsDoctorOrder_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Order row in which dates, dosage, duration and frequency counts are all text, so callers
		/// must parse them, and a malformed value only fails at that parse. The two booleans
		/// default to false and m_intOrderStatus to 0. m_strCmpOrderStatus is a separate string
		/// that this class does not keep in step with it.
		/// </summary>
		public clsDoctorOrder_VO()
		{
		}
    
		/// <summary>
		/// 病人标识号
		/// </summary>
		public string m_strPATIENT_ID;
		/// <summary>
		/// 病人住院次数
		/// </summary>
		public string m_strVISIT_ID;
		/// <summary>
		/// 医嘱序号
		/// </summary>
		public string m_strORDER_NO;
		/// <summary>
		/// 医嘱子项
		/// </summary>
		public string m_strORDER_SUB_NO;
		/// <summary>
		/// 医嘱开始时间
		/// </summary>
		public string m_strSTART_DATE_TIME;
		/// <summary>
		/// 医嘱停止时间
		/// </summary>
		public string m_strSTART_STOP_INDICATOR;
		/// <summary>
		/// 医嘱重复指标
		/// </summary>
		public string m_strREPEAT_INDICATOR;
		/// <summary>
		/// 药物种类
		/// </summary>
		public string m_strORDER_CLASS;
		/// <summary>
		/// 药名正文
		/// </summary>
		public string m_strORDER_TEXT;
		/// <summary>
		/// 药物代码
		/// </summary>
		public string m_strORDER_CODE;
		/// <summary>
		/// 单次药物量
		/// </summary>
		public string m_strDOSAGE;
		/// <summary>
		/// 剂量单位
		/// </summary>
		public string m_strDOSAGE_UNITS;
		/// <summary>
		/// 给药方式
		/// </summary>
		public string m_strADMINISTRATION;
		/// <summary>
		/// 医嘱持续时间
		/// </summary>
		public string m_strDURATION;
		/// <summary>
		/// 持续时间单位
		/// </summary>
		public string m_strDURATION_UNITS;
		/// <summary>
		/// 用药频次
		/// </summary>
		public string m_strFREQUENCY;
		/// <summary>
		/// 频率计数
		/// </summary>
		public string m_strFREQ_COUNTER;
		/// <summary>
		/// 用药间隔
		/// </summary>
		public string m_strFREQ_INTERVAL;
		/// <summary>
		/// 用药间隔单位	
		/// </summary>
		public string m_strFREQ_INTERVAL_UNIT;
		/// <summary>
		/// 精细频次	
		/// </summary>
		public string m_strFREQ_DETAIL;
		/// <summary>
		/// 开单科室
		/// </summary>
		public string m_strORDERING_DEPT;
		/// <summary>
		/// 开单医师
		/// </summary>
		public string m_strDOCTOR;
		/// <summary>
		/// 执行护士
		/// </summary>
		public string m_strNURSE;
		/// <summary>
		/// 连接医嘱状态提示
		/// </summary>
		public string m_strORDER_STATUS;
		/// <summary>
		/// 医嘱输入日期
		/// </summary>
		public string m_strENTER_DATE_TIME;
		/// <summary>
		/// 医嘱操作日期
		/// </summary>
		public string m_strPROCESSING_DATE_TIME;
		/// <summary>
		/// 医嘱收费属性
		/// </summary>
		public string m_strBILLING_ATTR;
		/// <summary>
		/// 打印提示
		/// </summary>
		public string m_strORDER_PRINT_INDICATOR;
		/// <summary>
		/// 关联医嘱标识
		/// </summary>
		public string m_strRELATED_ORDER_NO;
		/// <summary>
		/// 关联医嘱标识
		/// </summary>
		public string m_strRELATED_ORDER_SUB_NO;
		/// <summary>
		/// 药品收费属性
		/// </summary>
		public string m_strDRUG_BILLING_ATTR;
		/// <summary>
		/// 医嘱种类代码
		/// </summary>
		public string m_strOrder_class_code;
		/// <summary>
		/// 医嘱种类名称
		/// </summary>
		public string m_strOrder_class_name;
		/// <summary>
		/// 是否明细医嘱
		/// </summary>
		public bool m_blnSonDoctorOrder;
		/// <summary>
		/// 是否整组提交
		/// </summary>
		public bool m_blnAllCommit;
		/// <summary>
		/// 新医嘱ID
		/// </summary>
		public string m_strNewOrderID;
		/// <summary>
		/// 新医嘱状态
		/// </summary>
		public string m_strCmpOrderStatus;
		/// <summary>
		/// 医嘱状态
		/// </summary>
		public int m_intOrderStatus;
        ///<summary>
        ///执行时间
        ///</summary>
        public string m_strExcueTime;
        /// <summary>
        /// 住院时间
        /// </summary>
        public string m_strInHostpitalTime;
        /// <summary>
        /// 进入科室医嘱时的HIS住院号
        /// </summary>
        public string m_strInp_no;
        /// <summary>
        /// 停止医嘱医生
        /// </summary>
        public string m_strStop_Doctor;

	}
	#endregion
}
