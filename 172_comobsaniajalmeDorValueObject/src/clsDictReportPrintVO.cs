/*
 * Serializable pairing of an application main record with a barcode for report printing.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsLisDictReportPrint 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsDictReportPrintVO : clsJALMEDOR_BaseVO
    {
        public clsLisApplMainVO m_objLisApplMainVO;
        public string barcode;
    }
}
