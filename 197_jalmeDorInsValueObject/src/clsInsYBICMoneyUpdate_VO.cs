/*
 * Groups four identifier strings with the decimal m_decDealMny. The strings start empty and the
 * decimal starts at 0 until a caller sets them.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ins.ValueObject
{
    [System.Serializable()]
    public class clsInsYBICMoneyUpdate_VO : clsJALMEDOR_BaseVO
    {
        public string       m_strYBNO         =string.Empty;
        public string       m_strTransNO      =string.Empty;
        public string       m_strHoscode      =string.Empty;
        public string       m_strOpcode       =string.Empty;
        public decimal      m_decDealMny      ;       
    }

}
