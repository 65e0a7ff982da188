/*
 * Holds one record of plain public fields. Unlike most types here, it does not derive from
 * clsJALMEDOR_BaseVO.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    [Serializable]
    public class clsGZRailwayMZCharge_VO
    {
        /// <summary>
        /// None of these fields has an initializer, so the strings start null rather than empty.
        /// </summary>
        public string strSerialno;
        public string strRecipeid;
        public string strYbtypename;
        public int intStatus;
        public decimal decAcctsum;
        public decimal decSubsum;
        public decimal decAccountpay;
        public string strIcno;
        public string strCreateemp;
        public DateTime datCreatedate;
        public string strDeactivator;
        public DateTime datDeactivate;

    }
}
