using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_QueryMedicineDetailVO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsMS_QueryMedicineDetailVO:clsJALMEDOR_BaseVO
	{
		//药品名称
		public double m_strMedicinename;
		//入库数量
		public double m_dblInAmount=0;
		//出库数量
		public double m_dblOutAmount=0;
		//出库数量
		public double m_dblOutStorageAmount=0;
		//入库数量
		public double m_dblInStorageAmount=0;
		//退货数量
		public double m_dblRejectAmount=0;
		//盘点数量
		public double m_dblCheckAmount=0;
		//期初数量
		public double m_dblBeginAmount=0;
		//入库零价
		public double m_dblRetailPriceAmount=0;
		//原价总额
		public double m_dblOldGross=0;
		//现价总额
		public double m_dblNewGross=0;
		//调价数量
		public double m_dblQcAmount=0;

		/// <summary>
		/// All quantity and money fields start at 0; m_strMedicinename is declared double and also
		/// starts at 0.
		/// </summary>
		public clsMS_QueryMedicineDetailVO()
		{
			
		}
	}
}
