/*
 * Pairs a sample barcode and a patient name with a second inventory barcode; all start null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsSample_Inventory_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strSample_Barcode_vchr;
        public string m_strPatient_Name_vchr;
        public string m_strInven_Barcode_vchr;
    }
}
