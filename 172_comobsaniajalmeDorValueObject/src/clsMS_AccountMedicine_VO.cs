/*
 * Describes one medicine batch held in a storage location. It records the medicine, lot, incoming
 * and invoice batch IDs, the expiry date and the purchase price. Fields default to empty strings,
 * DateTime.MinValue or zero.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 药品口座VO
    /// </summary>
    [Serializable]
    public class clsMS_AccountMedicine_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Does nothing beyond running the field initializers, so a new instance starts with only
        /// those defaults.
        /// </summary>
        public clsMS_AccountMedicine_VO()
        {

        }

        //药品仓库
        public string m_strStorageID = string.Empty;
        //药品编码
        public string m_strMedicineID = string.Empty;
        //药品批次
        public string m_strLotNO = string.Empty;
        //进价批次
        public string m_strInStorageID = string.Empty;
        //发票批次
        public string m_strChittyID = string.Empty;
        //有效期
        public DateTime m_dtmValidDate = System.DateTime.MinValue;
        //入价
        public double m_dblInPrice = 0.0;
    }
}
