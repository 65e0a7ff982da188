using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药品口座VO
    /// </summary>
    [Serializable]
    public class clsMS_DetailMedicineAccountVO : clsJALMEDOR_BaseVO
    {
        //药品名称
        public string m_strMedicineName = string.Empty;
        //期初数量
        public double m_dblBeginAmount = 0;
        //期初核准金额
        public double m_dblBeginCallMoney = 0;
        //期初批发金额
        public double m_dblBeginWholesaleMoney = 0;
        //期初零售金额
        public double m_dblBeginRetailMoney = 0;
        //入库数量
        public double m_dblInAmount = 0;
        //入库核准金额
        public double m_dblInCallMoney = 0;
        //入库批发金额
        public double m_dblInWholesaleMoney = 0;
        //入库零售金额
        public double m_dblInRetailMoney = 0;
        //出库数量
        public double m_dblOutAmount = 0;
        //出库核准金额
        public double m_dblOutCallMoney = 0;
        //出库批发金额
        public double m_dblOutWholesaleMoney = 0;
        //出库零售金额
        public double m_dblOutRetailMoney = 0;
        //期未数量
        public double m_dblEndAmount = 0;
        //期未核准金额
        public double m_dblEndCallMoney = 0;
        //期末批发金额
        public double m_dblEndWholesaleMoney = 0;
        //期末零售金额
        public double m_dblEndRetailMoney = 0;
    }
}
