using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedicineFind_VO 药品查找界面药品信息VO。
	/// </summary>
	[Serializable]
	public class clsMedicineFind_VO:clsJALMEDOR_BaseVO
	{
		#region
		public string strMEDICINEID_CHR = null;					//药品ID	
		public string strASSISTCODE_CHR = null;					//助记符
		public string strMEDICINENAME_VCHR = null;				//药品名称
		public string strMEDSPEC_VCHR = null;					//药品规格
		public string strPRODUCTORID_CHR = null;				//药品所属厂商
		public string strPRODUCTORNAME_CHR = null;				//药品所属厂商		
		public string strMEDICINEENGNAME_VCHR = null;			//药品英文名
		public string strOPUNIT_CHR = null;						//门诊单位
		public string strIPUNIT_CHR = null;						//住院单位
		/// <summary>
		/// Declared double despite the int prefix, so fractional pack factors are kept.
		/// </summary>
		public double intPACKQTY_DEC = 0;						//包装转换系数
		public int intNOQTYFLAG_INT = 0;						//无限量标志
		public double dlTRADEPRICE_MNY = 0;						//最近批发价
		public double dlUNITPRICE_MNY = 0;						//零售价
		public int intIPNOQTYFLAG_INT = 0;						//住院转换系数
		/// <summary>
		/// Stock amount starts at 0, which cannot be told apart from a real zero stock.
		/// </summary>
		public double dlAMOUNT_DEC = 0;							//当前库存量
		#endregion
	}
}
