/*
 * Holds an application ID, barcode, sample ID, check content, charge info and an array of
 * apply-unit IDs, all starting null.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable()]
    public class clsSplitBarcodeVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string[] m_strAppUnitIDArr;
        public string m_strCheckContent;
        public string m_strChargeInfo;
        public string m_strApplictionID;
        public string m_strBarcode;
        public string m_strSampleID;
    }
}
