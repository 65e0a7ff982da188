/*
 * Serializable check detail row with int counted and real quantities, double current and buy
 * prices, and string ids and lot number. No difference between the quantities is computed here,
 * and the constructor sets nothing.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStorageCheckDe_VO 耗材盘点明细属性
	/// </summary>
	[Serializable]
	public class clsMaterialStorageCheckDe_VO:clsJALMEDOR_BaseVO 
	{
		public string m_strMATSTORAGECHECKDEID_CHR;		//盘点明细ID
		public string m_strMATERIALID_CHR;
		public string m_strMATSTORAGECHECKID_CHR;	//盘点ID
		public string m_strROWNO_CHR;			//序号
		public int m_intCALCQTY_DEC;			//库存数
		public int m_intREALQTY_DEC;			//实盘数
		public double m_dbCURPRICE_MNY;			//当前单价
		public double m_dbBUYPRICE_MNY;			//耗材采购价
		public string m_strUNITID_CHR;
		public string m_strSYSLOTNO_CHR;

		public clsMaterialStorageCheckDe_VO()
		{
		}
	}
}
