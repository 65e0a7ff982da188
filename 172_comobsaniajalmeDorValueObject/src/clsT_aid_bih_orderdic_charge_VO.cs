/*
 * Maps an order dictionary entry to a charge item with a quantity, type, scope and continuation
 * rule. It also embeds full order, charge item and department objects plus display names.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{

	[Serializable]
	public class clsT_aid_bih_orderdic_charge_VO : clsJALMEDOR_BaseVO
	{
		public string m_strOCMAPID_CHR ;				//流水号码
		public string         m_strORDERDICID_CHR ;		//医嘱对照字典编号
		public string         m_strITEMID_CHR ;			//收费项目编号

		/// <summary>
		/// Held as a decimal, so fractional quantities keep their exact values.
		/// </summary>
		public decimal			  m_intQTY_INT ;				//收费项目数量
		//添加收费数量类型
		public int              m_intTYPE_INT = 0;                //自动，选择，判断
		public int              m_intUSESCOPE_INT ;				//使用范围
		public int            m_intCONTINUEUSETYPE_INT ;	//续用医嘱类型,1 不可续用  2 每天续用 3 每周续用 4 每月续用 
        public string m_strCONTINUEFREQID_CHR = "";
		/// <summary>
		/// The three nested objects are created with each instance, so they start non-null.
		/// </summary>
		public clsT_bse_bih_orderdic_VO  m_objOrderDic = new clsT_bse_bih_orderdic_VO();
		public	clsT_bse_chargeitem_VO		m_objChargeItem = new clsT_bse_chargeitem_VO();
		public clsORDERCHARGEDEPT_VO m_objORDERCHARGEDEPT_VO = new clsORDERCHARGEDEPT_VO();
		public string m_strOrdericName="";
		public string m_strItemName="";
        public string m_strChiefItemID = "";
        public string m_strChiefItemName = "";
        public string m_strIsChiefItem = "";
        public string m_strTypeName="";
        public string m_strNoqtyFLag = "";
    }
}
