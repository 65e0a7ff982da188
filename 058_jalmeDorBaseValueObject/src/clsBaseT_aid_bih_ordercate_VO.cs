using System;


namespace jalmeDor.Base.ValueObject
{
    ///<summary>
    /// 医嘱管理
    /// </summary>
    [Serializable]
    public class clsBaseT_aid_bih_ordercate_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 医嘱分类ID
        /// </summary>
        public string m_strORDERCATEID_CHR;

		/// <summary>
		/// 名称(中文)
		/// </summary>
		public string m_strNAME_CHR;

		/// <summary>
		/// 描述
		/// </summary>
		public string m_strDES_VCHR;

		/// <summary>
		/// 主数据来源表
		/// </summary>
		public string m_strSOURCETABLE_VCHR;

		/// <summary>
		/// 主数据主键关联字段
		/// </summary>
		public string m_strTABLEPK_VCHR;

		/// <summary>
		/// 模块名称
		/// </summary>
		public string m_strDLLNAME_VCHR;

		/// <summary>
		/// 类名
		/// </summary>
		public string m_strCLASSNAME_VCHR;

		/// <summary>
		/// 方法名(新增)
		/// </summary>
		public string m_strOPRADD_VCHR;

		/// <summary>
		/// 方法名(修改)
		/// </summary>
		public string m_strOPRUPD_VCHR;

		/// <summary>
		/// 是否有附属医嘱
		/// </summary>
		public int m_intISATTACH_INT;

		/// <summary>
		/// 服药方式
		/// </summary>
		public int m_intUSAGEVIEWTYPE;

		/// <summary>
		/// 剂量
		/// </summary>
		public int m_intDOSAGEVIEWTYPE;


		/// <summary>
		/// 执行次数
		/// </summary>
		public int m_intExecuFrenquenceType;

		/// <summary>
		/// 收费限价
		/// </summary>
		public int isControlMoney;

		/// <summary>
		///附加项显示类型(不可填、可填、必填)
		/// </summary>
		public int m_intAPPENDVIEWTYPE_INT;

		/// <summary>
		/// 数量显示方式(不可填、可填、必填)
		/// </summary>
		public int m_intQTYVIEWTYPE_INT;

		/// <summary>
		/// 排列顺序
		/// </summary>
		public int m_intORDERSEQ_INT;
		/// <summary>
		/// 是否自动显示医嘱项目
		/// </summary>
		public int m_intAUTOSHOW_INT;

		/// <summary>
		/// 选择标志
		/// </summary>
		public int m_intSelect;

        /// <summary>
        /// 保存表ORDERSELECT字段(0手工增加的，1下医嘱自动选择，2医嘱自动产生)
        /// </summary>
        public int m_intORDERSELECT_INT;
        /// <summary>
        /// 去附加不收费医嘱第一次
        /// </summary>
        public int m_intExAppendFirstTime_int;

        /// <summary>
        /// Unlike the int fields above, which start at 0, a new instance has m_intChargeType 1,
        /// m_intSAMEORDER_INT 1 and m_intCHANGETYPE_INT 2. Code that treats 0 as unset will not see
        /// these as unset.
        /// </summary>
        public string m_strIsAttach = "";

        public string m_strVIEWNAME_VCHR = "";

        /// <summary>
        /// Defaults to 1, not 0.
        /// </summary>
        public int m_intChargeType = 1;
        public string m_strUSERCODE_VCHR = "";

        /// <summary>
        /// Defaults to 1, not 0.
        /// </summary>
        public int m_intSAMEORDER_INT = 1;

        ///<summary>
        ///医嘱变更类型
        ///</summary>
        public int m_intCHANGETYPE_INT = 2;

    }
}
