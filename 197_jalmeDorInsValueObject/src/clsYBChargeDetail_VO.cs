/*
 * Holds one itemised charge for a registered patient: patient and register identifiers, the item
 * with its m_strYBItemCode, quantities and money, who entered and ordered it, the department, and
 * two flags. Dates such as m_strRecordDate and m_strChargeActiveDate are strings, so their format
 * is whatever the filler wrote. Strings start empty rather than null.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{

    [Serializable()]
    public class clsYBChargeDetail_VO : clsJALMEDOR_BaseVO
    {
        public string m_strRegisterID = string.Empty;
        public string m_strName = string.Empty;
        public string m_strInPatientID = string.Empty;
        public string m_strHjalririaCode = string.Empty;
        public string m_strIDCard = string.Empty;
        public string m_strJYDJH = string.Empty;
        public string m_strZalranexCode = string.Empty;
        public string m_strInHjalririaDate = string.Empty;
        public string m_strPchargeId = string.Empty;
        public string m_strItemIndex = string.Empty;
        public string m_strItemCode = string.Empty;
        public string m_strItemName = string.Empty;
        public string m_strYBItemCode = string.Empty;
        public string m_strSpec = string.Empty;
        /// <summary>
        /// These four decimals start at 0 and are independent. Nothing here derives m_dclTotalMny
        /// from m_dclUnitPrice, m_dclScale or m_dclAmount, so whoever fills the row must keep them
        /// consistent.
        /// </summary>
        public decimal m_dclUnitPrice;
        public decimal m_dclScale;
        public decimal m_dclAmount;
        public decimal m_dclTotalMny;
        public string m_strUnit = string.Empty;
        public string m_strItemType = string.Empty;
        public string m_strEmpID = string.Empty;
        public string m_strEmpName = string.Empty;
        public string m_strRecordDate = string.Empty;
        public string m_strChargeActiveDate = string.Empty;
        public string m_strCareDoctorID = string.Empty;
        public string m_strCareDoctorName = string.Empty;
        public string m_strDeptID = string.Empty;
        public string m_strDeptName = string.Empty;
        public string m_strYBItemFlag = string.Empty;
        public string m_strRemark = string.Empty;
        public string m_strReadFlag = string.Empty;
    }
}
