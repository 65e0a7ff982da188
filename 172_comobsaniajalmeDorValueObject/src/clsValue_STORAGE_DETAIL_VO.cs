/*
 * Holds one row returned by stock list queries, combining storage, medicine, batch, price, amount
 * and stock limit values. Despite the m_int prefix, the price, sum, gross and limit fields are
 * decimal, so fractional values are kept. Only m_intSeriesID is an int. No field has an
 * initialiser, so strings start null and decimals start at zero.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// 清单查询值对象,用在条件查询返回与跳过多条件查询返回中.
	/// </summary>
	[Serializable]
	public class clsValue_STORAGE_DETAIL_VO:clsJALMEDOR_BaseVO
	{
		public int		m_intSeriesID;                        //系列ID
		public string	m_strStorageID;                       //库存ID
		public string	m_strStorageName;                     //库存名称
		public string	m_strMedicineID;                      //药品ID
		public string	m_strAssistCode;                        //药品助记符
		public string	m_strMedicineName;                    //药品名称
		public string	m_strMedspec;                         //药品规格
		public string	m_strSysLotNo;                        //系统批号
		public string	m_strLotNo;                           //厂商批号
		public string	m_strMedicineTypeName;                //药品类型Name
		/// <summary>
		/// Each price has a matching sum field. Nothing here works out a sum from its price and
		/// quantity, so a caller that changes one must update the other.
		/// </summary>
		public decimal	m_intRetailPrice;                       //零售价格
		public decimal	m_intRetailSum;                         //零售金额
		public decimal	m_intCallPrice;                         //拆零价格
		public decimal	m_intCallSum;                           //拆零金额
		public decimal	m_intWholesalePrice;                    //批发价格
		public decimal	m_intWholesaleSum;                      //批发金额
		public decimal	m_intRealGross;                         //实际库存数
		public decimal	m_intAvailaGross;                       //可用库存
		public string	m_strOPUnit;                          //药品单位
		/// <summary>
		/// The validity period and receipt date are strings, so any date comparison needs parsing
		/// first.
		/// </summary>
		public string	m_strValidPeriod;                     //有效期
		public string	m_strProductorID;                     //厂家
		public string	m_strInStorageID;                     //入库单ID
		public string	m_strInStorageDate;                   //入库日期
		public decimal	m_intInStoreGross;                      //入库数量
		public decimal	m_intCurrentGross;                      //库存
		/// <summary>
		/// Nothing here makes m_intMinimum no greater than m_intMaximum, or checks either limit
		/// against m_intCurrentGross.
		/// </summary>
		public decimal	m_intMaximum;                           //上限
		public decimal	m_intMinimum;                           //下限
		public string	m_strVendorID;                        //供应商ID
		/// <summary>
		/// The latest, average, highest and lowest split prices are separate decimal values that
		/// are stored as given and never derived here.
		/// </summary>
		public decimal	m_intNewCallPrice;                      //最近拆零价
		public decimal	m_intAvgcallPrice;                      //平均拆零价
		public decimal	m_intMaxcallPrice;                      //最大拆零价
		public decimal	m_intMincallPrice;                      //最小拆零价
		public string    m_strMedicinePrepType;                //药品剂型
		public string    m_strMedicinePrepTypeName;            //药品剂型名称
	}
}
