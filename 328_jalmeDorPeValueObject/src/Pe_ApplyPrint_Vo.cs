/*
 * Serializable request data for printing an application: registration, application and card
 * identifiers plus barcode entries naming unit, item and group, held in a list that starts empty,
 * not null.
 */
using System;
using System.Collections.Generic;

using jalmeDor.Base.ValueObject;
namespace jalmeDor.Pe.ValueObject
{
    [Serializable]
    public class clsPe_ApplyPrint_Vo : clsJALMEDOR_BaseVO
    {
        public string m_strRegNo;
        public string m_strApplyID;
        public string m_strCardNo;
        public List<clsPe_Barcode_Vo> m_objBacodeList = new List<clsPe_Barcode_Vo>();
        public bool m_blnISDoubleblind;
        public string m_strPrintType;
    }
    [Serializable]
    public class clsPe_Barcode_Vo : clsJALMEDOR_BaseVO
    {
        public string m_strApplyUnit;
        public string m_strApplyName;
        public string m_strBarcode;
        public string m_strItemID;
        public string m_strGroupID;
        
    }
}
