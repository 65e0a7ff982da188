using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 药品账查询返回值对象 + 药品库存帐查询]<br></br>
	/// </summary>
	[Serializable]
	public class clsMS_MedicineAccountDetailVO : clsJALMEDOR_BaseVO
	{

		public string m_strAssistCode;			//助记码
		public string m_strMedicinename;		//药品名称	
		public string m_strUnit;				//库存单位
			
		public string m_strApplyUnit;			//申领单位
		/// <summary>
		/// Each movement kind is a triple: quantity, value at purchase price and value at retail
		/// price, all zero by default.
		/// </summary>
		public double m_dblInAmount = 0;		//入库数量
		public double m_dblInCall = 0;			//入库进价
		public double m_dblInRetail = 0;		//入库零售

		public double m_dblOutAmount = 0;		//出库数量
		public double m_dblOutCall = 0;			//出库进价
		public double m_dblOutRetail = 0;		//出库零售
			
		public double m_dblOutStorageAmount = 0;	//报损数量
		public double m_dblOutStorageCall = 0;		//报损进价
		public double m_dblOutStorageRetail = 0;	//报损零售
		
		public double m_dblInStorageAmount = 0;		//报溢数量
		public double m_dblInStorageCall = 0;		//报溢进价
		public double m_dblInStorageRetail = 0;		//报溢零售

		public double m_dblRejectAmount = 0;		//退药数量
		public double m_dblRejectCall = 0;			//退药进价
		public double m_dblRejectRetail = 0;		//退药零售

		public double m_dblCheckAmount = 0;			//盘点数量
		public double m_dblCheckCall = 0;			//盘点进价
		public double m_dblCheckRetail = 0;			//盘点零售

		public double m_dblBeginAmount = 0;			//期初数量
		public double m_dblBeginCall = 0;			//期初进价
		public double m_dblBeginRetail = 0;			//期初零售

		public double m_dblPriceAmount = 0;			//调价数量
		public double m_dblPriceCall = 0;			//调价进价
		public double m_dblPriceRetail = 0;			//调价零售

		/// <summary>
		/// Closing values belong to the end of the queried period; the immediate values below
		/// belong to stock at query time, so the two can differ.
		/// </summary>
		public double m_dblCurrentGross = 0;		//期末数量
		public double m_dblCurrentCall = 0;			//期末进价
		public double m_dblCurrentRetail = 0;		//期末零售

		public double m_dblImmedAmount = 0;		    //现时数量
		public double m_dblImmedCall = 0;			//现时进价
		public double m_dblImmedRetail = 0;			//现时零售
	}

}
