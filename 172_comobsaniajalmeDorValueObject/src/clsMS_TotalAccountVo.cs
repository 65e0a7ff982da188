/*
 * Holds one summary row per medicine, together with its type name. For each of opening, stock in,
 * stock out and closing it keeps an amount and the money at call, wholesale and retail prices.
 * Each field starts at string.Empty or 0, and the class does not compute the closing values from
 * the others.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMS_TotalAccountVo 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsMS_TotalAccountVO : clsJALMEDOR_BaseVO
	{
        public string m_strMedicineTypeName = string.Empty;
        public string m_strMedicineName = string.Empty;
        public double m_dblBeginAmount = 0;
        public double m_dblBeginCallMoney = 0;
        public double m_dblBeginWholesaleMoney = 0;
        public double m_dblBeginRetailMoney = 0;
        public double m_dblEndAmount = 0;
        public double m_dblEndCallMoney = 0;
        public double m_dblEndWholesaleMoney = 0;
        public double m_dblEndRetailMoney = 0;
        public double m_dblInAmount = 0;
        public double m_dblInCallMoney = 0;
        public double m_dblInWholesaleMoney = 0;
        public double m_dblInRetailMoney = 0;
        public double m_dblOutAmount = 0;
        public double m_dblOutCallMoney = 0;
        public double m_dblOutWholesaleMoney = 0;
        public double m_dblOutRetailMoney = 0;

	}
}
