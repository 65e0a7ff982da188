/*
 * Holds the stock quantity for one medicine lot in one storage, with a validity date and a
 * purchase price. The strings start empty and the date starts at DateTime.MinValue. The quantity
 * and price are doubles starting at 0.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ana.ValueObject
{
    [Serializable]
    public class clsMS_StorageGrossForOut : clsJALMEDOR_BaseVO
    {
        public string m_strMedicineID = string.Empty;

        public string m_strLotNO = string.Empty;

        public string m_strInStorageID = string.Empty;

        public string m_strStorageID = string.Empty;

        public DateTime m_dtmValidDate = DateTime.MinValue;

        public double m_dblGross;

        public double m_dblInPrice;
    }
}
