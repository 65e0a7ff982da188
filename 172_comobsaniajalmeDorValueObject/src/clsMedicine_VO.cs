/*
 * Declares two serializable carriers. One flattens a medicine's codes, names, prices, stock and
 * dispensing units into a single row; the other pairs a medicine object with a storage object.
 * Most strings start as string.Empty and most numbers at zero. The vendor ID and name, last
 * receipt date, last split price and alias have no initialiser, so they start null, 0 or
 * DateTime.MinValue.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// DateCreated:2004-01-09-10:33:55
	/// </summary>
	//药库药品与库房药品关联信息VO
	[Serializable]
	public class clsMS_MedicintLeastElement_VO : clsJALMEDOR_BaseVO
	{
		public string m_strMedicineCode =string.Empty; //药品编码
		public string m_strMedicineName=string.Empty;  //药品名称
		public string m_strMedicineSpec=string.Empty;  //规格名称
		public string m_strMedicineUnit=string.Empty;  //单位
		public string m_strManufacturer=string.Empty;  //生产厂家
		public string m_strMedicineID=string.Empty;    //药品Id
		public bool m_blnIsPoison=false;               //是否毒药
		public bool m_blnIsChlorpromazine2=false;      //是否二类精神药品

		public decimal m_dcmRetailPrice=0.0M;             //零售价格
		public string m_strMedicineTypeID=string.Empty; //药品类别
		public string m_strVENDORID_CHR;                     //供应商Id
		public string m_strVENDORNAME_VCHR;                  //供应商名称
		public System.DateTime m_datLASTINSTORAGEDATE_DAT;   //该药品关联的最近入库日期
		public double m_dblCALLPRICE_INT;                    //该药品关联的最近拆零价
		public string m_strALIASNAME_VCHR;                   //药品别名
		public decimal m_dcmTradePrice=0.0M;        //协议价格
		public double m_dblCurrentGross = 0d;       //库存
		public double m_dbLimitunitPrice_mny=0;     //药材最高限价（单价）
		public string m_strIpUnit_chr = string.Empty;  	//住院发药单位
		public string m_strOpUnit_chr = string.Empty;	 //门诊发药单位
		/// <summary>
		/// The pack quantity is held as a string and must be parsed before it is used in any
		/// calculation.
		/// </summary>
		public string m_strPackqty_dec = string.Empty;	//发药单位对应一包装的数量

		public int m_intOpChargeflg_int = 0;			//门诊收费控制标志
		public int m_intIpchargeflg_int = 0;			//病房收费控制标志
		public double m_dblREQUESTPACKQTY_DEC = 0d;             //请领加包装数量
		public string m_strREQUESTUNIT_CHR = string.Empty;		//请领加包装单位
		public int m_intGovPriceFlag=0;            //是否统一价格
	}
	//药品和库存安全数关联VO
	[Serializable]
	public class clsMedicineAndStorage:clsJALMEDOR_BaseVO
	{
		/// <summary>
		/// Both references start null; nothing here creates them.
		/// </summary>
		public clsMedicine_VO m_objMedicine;        //药品VO
		public clsStorage_VO m_objStorage;          //库存安全数VO
	}
}
