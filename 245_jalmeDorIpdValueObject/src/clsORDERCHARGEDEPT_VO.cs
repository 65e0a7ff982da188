using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 医嘱执行项目收费录入组合VO类
	/// </summary>
    [Serializable]
    public class clsORDERCHARGEDEPT_VO
	{
        #region 公共字段
		/// <summary>
		/// 静态收费医嘱序号
		/// </summary>
		public string m_strSeq_int = "";	  
		/// <summary>
		/// 医嘱执行单ID
		/// </summary>
		public string m_strOrderid_chr = "";	
		/// <summary>
		/// 医嘱代码
		/// </summary>
		public string m_strOrderdicid_chr = "";	
		/// <summary>
		/// 计价项目ID号
		/// </summary>
		public string m_strChargeitemid_chr = "";	
		/// <summary>
		/// 成本核算科室ID
		/// </summary>
		public string m_strClacarea_chr = "";	
		/// <summary>
		/// 医嘱收费科室号
		/// </summary>
		public string m_strCreatearea_chr = "";
		/// <summary>
		/// 收费项目名称
		/// </summary>
		public string m_strChargeitemname_chr = "";	
		/// <summary>
		/// 规格
		/// </summary>
		public string m_strSpec_vchr = "";			  
		/// <summary>
		/// 单位
		/// </summary>
		public string m_strUnit_vchr = "";		
		/// <summary>
		/// 数量
		/// </summary>
		public decimal m_decAmount_dec = 0;
		/// <summary>
		/// 单价
		/// </summary>
		public decimal m_decUnitprice_dec = 0;
		/// <summary>
		/// 收费操作员ID
		/// </summary>
		public string m_strCreatorid_chr = "";		  
		/// <summary>
		/// 收费操作员名字
		/// </summary>
		public string m_strCreator_vchr = "";
		/// <summary>
		/// 创建时间
		/// </summary>
		public DateTime m_strCreatedate_dat;
        /// <summary>
        /// 备注
        /// </summary>
        public string REMARK = "";
		/// <summary>
		/// 收费状态:1没有，2超支录入，3超过支付比例，4药品超支，5备药超支
		/// </summary>
		public string m_strINSURACEDESC_VCHR = "";	 
		/// <summary>
		/// 收费频率
		/// </summary>
		public string m_strCONTINUEFREQID_CHR = "";	
		/// <summary>
		/// This starts at 0. m_decNEWDISCOUNT_DEC below starts at 100, so an unset discount base
		/// reads as 100, not zero.
		/// </summary>
		public int m_intCONTINUEUSETYPE_INT = 0;
		/// <summary>
		/// 医嘱的折扣基数
		/// </summary>
		public decimal m_decNEWDISCOUNT_DEC =100;
		/// <summary>
		/// 自费比例
		/// </summary>
		public string m_strISSELFPAY_CHR = "";
		/// <summary>
		/// 医嘱计价类型
		/// </summary>
		public string m_strItemIPCalcType_Chr = "";			
		/// <summary>
		/// 医嘱结算类型
		/// </summary>
		public string m_strItemIpInvType_Chr = "";		
		/// <summary>
		/// 医嘱项目来源类型：行政开立，临床开立
		/// </summary>
		public string m_strITEMSRCID_VCHR = "";
		/// <summary>
		/// 用药单位
		/// </summary>
		public string m_strDOSAGEUNIT_CHR = "";
		/// <summary>
		/// 流程状态
		/// </summary>
		public int m_intFLAG_INT = 0;
		/// <summary>
		/// 计价类别
		/// </summary>
		public int m_intRATETYPE_INT = 0;
		/// <summary>
		/// These start at 0. m_decSINGLEAMOUNT_DEC is a separate field from m_decAmount_dec above,
		/// and neither is derived from the other.
		/// </summary>
		public int m_intPOFLAG_INT = 0;
		public decimal m_decSINGLEAMOUNT_DEC = 0;
		public int m_intCONTINUECHARGETYPE_INT = 0;
		/// <summary>
		/// 是否贵重
		/// </summary>
		public int m_intISRICH_INT = 0;
		/// <summary>
		/// This int is separate from the string m_strITEMSRCID_VCHR above, and nothing here links
		/// the two.
		/// </summary>
		public int m_intITEMSRCTYPE_INT = 0;
		/// <summary>
		/// This has the same name as the field on clsBIHOrderDic, but nothing here copies between
		/// them.
		/// </summary>
		public int m_intMEDICNETYPE_INT = 0;
		public int m_intPUTMEDTYPE_INT = 0;
		/// <summary>
		/// 剂量
		/// </summary>
		public decimal m_decDOSAGE_DEC = 0;
		/// <summary>
		/// 包装量
		/// </summary>
		public decimal m_dclPACKQTY = 0;
		/// <summary>
		/// 可执行标志
		/// </summary>
		public int m_intExecuteflag = 0;
		/// <summary>
		/// 是否首日计费
		/// </summary>
		public int m_intInureflag = 0;
		/// <summary>
		/// 是否允许扩执行
		/// </summary>
		public int m_intPlusflag = 0;
		/// <summary>
		/// 医嘱类型
		/// </summary>
		public string m_strOrderCateID = string.Empty;
		/// <summary>
		/// 医嘱来源科室Id
		/// </summary>
		public string m_strExecutedeptID = string.Empty;
        /// <summary>
        /// 询问医保的标志 1代表是向医保查询项目是否可以执行  0代表强制执行
        /// </summary>
        public int m_intChargeflg = 1 ;
        /// <summary>
        /// 医嘱的医嘱字典中执行科室
        /// </summary>
        public string m_strDicExeDeptID = string.Empty;
        #endregion
    }
}
