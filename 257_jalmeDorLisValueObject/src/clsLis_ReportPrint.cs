/*
 * Summarizes report printing for one patient with total, printed and uncommitted counts plus a
 * per-application array. Each array entry names an application, a group and its list of unit IDs.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLis_ReportPrint_VO
    {
        public string m_strPatientName;
        public int m_intTotalReports;
        public int m_intHasPrintReports;
        public int m_intNotCommitReoprts;
        public clsLisAppPrinter[] m_objAppPrinterArr;
    }
    [Serializable]
    public class clsLisAppPrinter
    {
        public string m_strApplicationID;
        public string m_strAppGroupID;
        public List<string> m_lstAppUnitIDArr;
    }
}
