/*
 * Describes an order category: its ID and name, source table and key, the library and control
 * class that edit it, insert and update procedure names, and many integer switches for which
 * fields show and how the order is entered and charged.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
	public class clsT_aid_bih_ordercate_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region 属性区域

		/// <summary>类别id,修改请与类别名称一同修改</summary>
		public string m_strORDERCATEID_CHR;
		/// <summary>医嘱类别名称， 被外界所调用 请不要修改</summary>
		public string m_strNAME_CHR;
		/// <summary>描述</summary>
		public string m_strDES_VCHR;
		/// <summary>数据来源表，被外界数据库依赖来查询数据 请不要修改</summary>
		public string m_strSOURCETABLE_VCHR;
		/// <summary>数据来源表主键名称</summary>
		public string m_strTABLEPK_VCHR;
		/// <summary>附加医嘱控件所属DLL文件名称(DLL文件必须加壳)</summary>
		public string m_strDLLNAME_VCHR;
		/// <summary>医嘱输入控件名</summary>
		public string m_strCLASSNAME_VCHR;
		/// <summary>数据操作过程名称(插入)</summary>
		public string m_strOPRADD_VCHR;
		/// <summary>数据操作过程名称(修改)</summary>
		public string m_strOPRUPD_VCHR;
		/// <summary>是否附加医嘱 0 表示住院医嘱1表示住院医嘱</summary>
		public int m_intISATTACH_INT;
		/// <summary>用法是否显示 0：显示，1：不显示 ，住院医嘱为2：自动</summary>
		public int m_intUSAGEVIEWTYPE;

        /// <summary>
        /// Text form of the attach setting, separate from m_intISATTACH_INT; nothing here keeps the
        /// two in step.
        /// </summary>
        public string m_strIsAttach="";

        public string m_strVIEWNAME_VCHR = "";

        public int m_intChargeType = 1;  //是否计费模块要关联附加医嘱1，表示否；2表示是

        public string m_strUSERCODE_VCHR = ""; //自定义码

        public int m_intSAMEORDER_INT = 1;  //同频率同用法病区同医嘱规则

        /// <summary>
        /// Starts at 2. m_intChargeType and m_intSAMEORDER_INT start at 1, and the switches with no
        /// initializer start at 0.
        /// </summary>
        public int m_intCHANGETYPE_INT = 2; //频率变动规则 

        /// <summary>剂量是否显示 0：显示，1：不显示 </summary>
		public int m_intDOSAGEVIEWTYPE;

		/// <summary>执行频率类型 0：下一分钟，1：首日类型</summary>
		public int m_intExecuFrenquenceType;

		/// <summary>是否是记帐医嘱 0代表非记帐医嘱，1代表记帐医嘱</summary>
		public int isControlMoney;
     
		/// <summary>附加医嘱录入方式 0：正常录入，1：标头录入</summary>
		public int m_intAPPENDVIEWTYPE_INT;
		/// <summary>数量是否显示 0：显示，1：不显示</summary>
		public int m_intQTYVIEWTYPE_INT;
		/// <summary>排序码</summary>
		public int m_intORDERSEQ_INT;
		/// <summary>是否自动显示 0：自动显示，1：不自动显示</summary>
		public int m_intAUTOSHOW_INT;
		/// <summary>是否选中 0：选中，1：不选中</summary>
		public int m_intSelect;

        /// <summary>
        /// Separate from m_intSelect and has no summary; it starts at 0.
        /// </summary>
        public int m_intORDERSELECT_INT;

        public int m_intExAppendFirstTime_int;

        #endregion

    }
}
