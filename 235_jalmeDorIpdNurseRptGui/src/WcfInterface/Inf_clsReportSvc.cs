/*
 * Declares the contract bound by its attribute to clsReportSvc in Ipd.Nurse.Rpt.Svc.dll. One call
 * writes print dates from a DataTable, and four add, modify, delete and list lend-bed records as
 * clsLendBedRecord_VO.
 */
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using System.Data;
using System.Security.Principal;
namespace jalmeDor.Ipd.Nurse.Rpt.Gui.WcfInterface
{
    [ComImport("Ipd.Nurse.Rpt.Svc.dll", "jalmeDor.Ipd.Nurse.Rpt.Svc.clsReportSvc")]
    public interface Inf_clsReportSvc
    {
        /// <summary>
        /// A method with the same name in Inf_clsReport_d_bihSvc takes clsPrintDetailVO[] instead
        /// of a DataTable.
        /// </summary>
        long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, DataTable p_dtRecord, string p_strHjalririaID);
        long m_lngSaveLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, out string p_strIndex, string p_strHjalririaID);
        long m_lngModifyLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID);
        long m_lngdeleteLendBedInfo(IPrincipal p_objPrincipal, clsLendBedRecord_VO p_objLendBedInfo, string p_strHjalririaID);
        long m_lngSelectLendBedInfo(IPrincipal p_objPrincipal, string p_strDeptID, string p_strStartDate, string p_strEndDate, out List<clsLendBedRecord_VO> p_lstObjLendBedArr, string p_strHjalririaID);
    }
}
