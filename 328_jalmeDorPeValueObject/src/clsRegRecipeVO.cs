/*
 * Serializable link between a prescription and an exam registration; statuses start at -99 and the
 * type at -1, outside every listed code.
 */
using System;

namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsRegRecipeVO
    {
        public string m_strRecipeID = string.Empty;
        public int m_intRecipeStatus = -99;
        public string m_strPeRegNO = string.Empty;
        public int m_intPeRegType = -1;//0 体检登记 1门诊登记
        public int m_intPeRegStatus = -99;//体检登记 1已审核2开单3已收费4已集合5已检查6 mz(waiting)
    }
}
