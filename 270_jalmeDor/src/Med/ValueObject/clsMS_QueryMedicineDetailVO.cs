/*
 * Serializable row of per-medicine quantities from a detail query: begin, in, out, loss, overflow,
 * reject, check, retail price, old and new gross, and QC amounts. Every field is a double that
 * starts at 0.
 */
using System;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.ValueObject
{
	/// <summary>
	/// [功能描述: 出库明细查询 值对象]<br></br>
	/// </summary>
	[Serializable]
    public class clsMS_QueryMedicineDetailVO : clsJALMEDOR_BaseVO
    {
        
        public double  m_strMedicinename;			//药品名称		
		public double  m_dblInAmount = 0;
		public double  m_dblOutAmount = 0;
		public double  m_dblOutStorageAmount = 0;	
		public double  m_dblInStorageAmount = 0;
		public double  m_dblRejectAmount = 0;
		public double  m_dblCheckAmount = 0;
		public double  m_dblBeginAmount = 0;
		public double m_dblRetailPriceAmount = 0;		
		public double m_dblOldGross = 0;
        public double m_dblNewGross = 0;
        public double m_dblQcAmount = 0;
	}

}
