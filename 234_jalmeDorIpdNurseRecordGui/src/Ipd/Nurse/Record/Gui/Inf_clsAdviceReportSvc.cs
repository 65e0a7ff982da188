using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Ipd.ValueObject;

namespace Ipd.Nurse.Record.Gui
{
    /// <summary>
    /// 医嘱报表(血标签、检验条码)业务逻辑接口
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Nurse.Record.Svc.dll", "jalmeDor.Ipd.Nurse.Record.Svc.clsAdviceReportSvc")]
    public interface Inf_clsAdviceReportSvc
    {
        /// <summary>
        /// 血标签 血小板
        /// </summary>
        long m_lngRptGetBloodApply(IPrincipal p_objPrincipal, Int32 searchId, string areadId, string beginDate, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 血标签 血浆、红细胞(searchType 1：未打印的，2：已打印的)
        /// </summary>
        long m_lngRptGetThreeBloodApply(IPrincipal p_objPrincipal, Int32 searchType, string areadId, string beginDate, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// 记录病人检验条码的打印时间
        /// </summary>
        long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, string areaId, string orderId, string orderExeId, string p_strHjalririaID);
    }

    /// <summary>
    /// 医嘱执行单打印记录业务逻辑接口
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Nurse.Record.Svc.dll", "jalmeDor.Ipd.Nurse.Record.Svc.clsReportOperateSvc")]
    public interface Inf_clsReportOperateSvc
    {
        /// <summary>
        /// 记录所打印执行单行的打印时间
        /// </summary>
        long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, DataTable p_dtbRecord, string p_strHjalririaID);
        /// <summary>
        /// 记录所打印执行单明细的打印时间
        /// </summary>
        long UpdateBihOrderExecPrintDate(IPrincipal p_objPrincipal, clsPrintDetailVO[] p_objPrintDetailVOArr, string p_strHjalririaID);
    }
}
