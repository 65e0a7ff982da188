/*
 * Current total amount of one medicine in one store, starting at zero.
 */
using System;
using com.obsania.jalmeDor.ValueObject;


namespace com.obsania.jalmeDor.ValueObject
{
	[Serializable]
	public class clsTolMedStoreMedicine : clsJALMEDOR_BaseVO
	{
		public clsMedStore_VO m_objMedStore = null;
		public clsMedicine_VO m_objMedicine = null;
		public decimal m_decAmount = 0; //总现有量
	}
}
