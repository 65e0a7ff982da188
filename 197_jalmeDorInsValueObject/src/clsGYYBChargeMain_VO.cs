/*
 * Carries one charge as public fields: five strings that start empty and four decimals (decAmount,
 * decAccPamount, decPaysPamount, decZiFei) that start at 0, with no logic linking them.
 */
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    [System.Serializable()]
    public class clsGYYBChargeMain_VO : clsJALMEDOR_BaseVO
    {
        public string strChargeNO = string.Empty;
        public string strRegisterID = string.Empty;
        public string strPayTypeID = string.Empty;
        public decimal decAmount;
        public string strInvoiceNO = string.Empty;
        public string strMeditransnum=string.Empty;
        public decimal decAccPamount;
        public decimal decPaysPamount;
        public decimal decZiFei;
    }
}
