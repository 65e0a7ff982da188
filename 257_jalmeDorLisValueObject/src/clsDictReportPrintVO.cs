/*
 * Pairs a barcode string with a clsLisApplMainVO reference in one serializable object; both are
 * null until assigned.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsDictReportPrintVO:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 非LIS系统回填条码，适用于体检系统
        /// </summary>
        public string barcode;
        public clsLisApplMainVO m_objLisApplMainVO;
    }
}
