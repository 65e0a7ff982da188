using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// Only m_dblMinPrice has an initializer, so the strings here start null and the numbers start
	/// at 0.
	/// </summary>
	[Serializable]
	public class clsT_bse_chargeitem_VO : clsJALMEDOR_BaseVO
	{
		public string         m_strITEMID_CHR ;			//收费项目
		public string         m_strITEMNAME_VCHR ;		//项目名称
		public string         m_strITEMCODE_VCHR ;		//项目代码
		public string         m_strITEMPYCODE_CHR ;		//项目拼音码
		public string         m_strITEMWBCODE_CHR ;		//项目五笔
        public string m_strITEMSRCID_VCHR;          //项目来源id
		public int            m_intITEMSRCTYPE_INT ;	//项目来源类型
		public string         m_strITEMSPEC_VCHR ;		//项目规格名称
		public double           m_dblITEMPRICE_MNY ;		//项目价格
		public string         m_strITEMUNIT_CHR ;		//计价单位
		public string         m_strITEMOPUNIT_CHR ;		//门诊计价单位
		public string         m_strITEMIPUNIT_CHR ;		//住院计价单位
		public string         m_strITEMOPCALCTYPE_CHR ;	//门诊计算单位
		public string         m_strITEMIPCALCTYPE_CHR ;	//住院计价方式
		public string         m_strITEMOPINVTYPE_CHR ;	//门诊发票类型
		public string         m_strITEMIPINVTYPE_CHR ;	//住院发票类型

        public double m_dblDOSAGE_DEC;                //剂量
		public string         m_strDOSAGEUNIT_CHR ;		//剂量单位
		public int            m_intISGROUPITEM_INT ;
		public string         m_strITEMCATID_CHR ;		//收费项目分类
		public string         m_strUSAGEID_CHR ;		//用法ID
		public string         m_strITEMOPCODE_CHR ;		//门诊收费编码
		public string         m_strINSURANCEID_CHR ;	//医保类型,医保自付:*甲类、△乙类、☆省医保,自费:◇丙类，经中心批准保险：●员工本人支付 	
		public int            m_intSELFDEFINE_INT ;		//自定义项类型1 物理化验 2 检查 3 手术 4 治疗技术
		public double            m_dblPACKQTY_DEC ;

        public double           m_dblTRADEPRICE_MNY;	//商品批发价格 


		public int          m_intPOFLAG_INT;			//原厂药标记 1 原厂药 0 非原厂药		
		public int          m_intISRICH_INT;			//是否高级药品 1 高级药品 0 不是高级药品 
		public int m_intOPCHARGEFLG_INT ;				//门诊计费标志
		public string         m_strITEMSRCNAME_VCHR ;	//项目来源名称
		public string         m_strITEMSRCTYPENAME_VCHR ;//项目来源类型名称
		public string         m_strITEMENGNAME_VCHR ;	//英文名称
		public int            m_intIFSTOP_INT ;			//存储过程需要字段，1表示停用
		public string         m_strPDCAREA_VCHR ;		//86体系护理级别
		public int            m_intIPCHARGEFLG_INT ;	//住院是否计费
        /// <summary>
        /// Defaults to 0, so an unset minimum-unit price cannot be told apart from a real zero
        /// price.
        /// </summary>
        public double           m_dblMinPrice = 0; //最小收费单位价格
    }
}
