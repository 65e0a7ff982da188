using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 医嘱项目
    /// </summary>
    [Serializable]
    public class clsT_aid_bih_orderdic_charge_VO : clsJALMEDOR_BaseVO
    {
		/// <summary>
		/// ID
		/// </summary>
		public string m_strOCMAPID_CHR;
		/// <summary>
		/// 医嘱对象
		/// </summary>
		public string m_strORDERDICID_CHR;
        /// <summary>
        /// 收费项目
        /// </summary>
        public string m_strITEMID_CHR;

	    /// <summary>
	    /// 数量
	    /// </summary>
	    public decimal m_intQTY_INT = 0;

        /// <summary>
        /// 使用范围
        /// </summary>
        public int m_intUSESCOPE_INT;

        /// <summary>
        /// 继续使用类型
        /// </summary>
        public int m_intCONTINUEUSETYPE_INT;

        /// <summary>
        /// 医嘱对象
        /// </summary>
        public clsT_bse_bih_orderdic_VO m_objOrderDic = new clsT_bse_bih_orderdic_VO();
        /// <summary>
        /// 收费项目
        /// </summary>
        public clsT_bse_chargeitem_VO m_objChargeItem = new clsT_bse_chargeitem_VO();

		/// <summary>
		/// 医嘱对象名称
		/// </summary>
		public string m_strOrdericName = "";
		/// <summary>
		/// 收费项目名称
		/// </summary>
		public string m_strItemName = "";
        /// <summary>
        /// 主项医嘱ID
        /// </summary>
        public string m_strChiefItemID = "";

        /// <summary>
        /// 主项医嘱
        /// </summary>
        public string m_strChiefItemName = "";
        /// <summary>
        /// 是否只收一次费用
        /// </summary>
        public string m_strNoqtyFLag = "";

        /// <summary>
        /// 继续用药频次
        /// </summary>
        public string m_strCONTINUEFREQID_CHR = "";

        /// <summary>
        /// 是否为主项
        /// </summary>
        public string m_strIsChiefItem = "";

        /// <summary>
        /// 类别
        /// </summary>
        public string m_strTypeName = "";
       
        ///<summary>
        ///类型
        ///</summary>
        public int m_intTYPE_INT;

        /// <summary>
        /// 是否执行
        /// </summary>
        public string m_strExecuteFlag = string.Empty;

        /// <summary>
        /// 执行科室
        /// </summary>
        public string m_strExecuteDeptId = string.Empty;

        /// <summary>
        ///是否生效
        /// </summary>
        public string m_strInureFlag = string.Empty;

        /// <summary>
        /// 是否加费
        /// </summary>
        public string m_strPlusFlag = string.Empty;

        /// <summary>
        /// 执行科室名称
        /// </summary>
        public string m_strExecuteDeptName = string.Empty;
    }
}
