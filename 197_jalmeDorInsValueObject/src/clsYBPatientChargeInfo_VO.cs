/*
 * Collects the money figures of one patient's charges as seventeen decimals that start at 0. It
 * also has two date strings and a DataTable, m_dtbChargeInvoice, that start null, and
 * m_strHosLevel, which starts as an empty string. Callers must null-check the table before reading
 * its rows.
 */
using System;
using System.Data;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
    [Serializable()]
    public class clsYBPatientChargeInfo_VO : clsJALMEDOR_BaseVO
    {
        public decimal m_decTotalMoney;
        public decimal m_decSelfCoseSureMoney;
        public decimal m_decPersonalBedMoney;
        public decimal m_decPersonalMoney;
        public decimal m_decPersonalFirstMoney;
        public decimal m_decFloorLevel_INT;
        public decimal m_decIndividualMoney;
        public decimal m_decZDJBIndividualMoney;
        public decimal m_decPersonalTotalMoney;
        public decimal m_decSocializeMoney;
        public decimal m_decZDJBSocializeMoney;
        public decimal m_decCanSocalMoney;
        public decimal m_decHadUseSocializeMoney;
        public decimal m_decCxeMoney;
        public decimal m_decOneSelftMoney1;
        public decimal m_decOneSelftMoney2;
        public decimal m_decOneSelftMoney3;
        public string m_strInHjalririaDate;
        public DataTable m_dtbChargeInvoice;
        public string m_strOutHjalririaDate;
        public string m_strHosLevel = "";
    }
}
