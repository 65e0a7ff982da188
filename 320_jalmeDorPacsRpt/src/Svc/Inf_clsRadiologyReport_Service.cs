using System;
using System.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator; 

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// Assembly and class are bound by the strings in this attribute.
    /// </summary>
    [ComImport("Pacs.Rpt.Svc.dll", "jalmeDor.Pacs.Rpt.Svc.clsRadiologyReport_Service")]
    public interface Inf_clsRadiologyReport_Service
    {
        /// <summary>
        /// Filters by part ID, whereas m_lngGetReportSign filters by check type.
        /// </summary>
        long m_lngGetPartCount(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID, string p_strPartID);

        long m_lngGetReportSign(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID, string p_strCheckType);

        /// <summary>
        /// Named m_mth but returns long like the m_lng members. The out table comes after the
        /// hjalriria ID here, the reverse of m_lngGetTechnicianWorkLoadReport.
        /// </summary>
        long m_mthGetTechnicianWorkLoadReportNew(DateTime p_dtmStart, DateTime p_dtmEnd, int p_intType, string p_strHjalririaID,out System.Data.DataTable p_dtValue);

        /// <summary>
        /// 统计病人类型报表
        /// </summary>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtValue">统计结果数据表</param>
        long m_lngGetPatientTypeReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// 统计病人类型报表
        /// </summary>
        /// <param name="p_dtmStart">开始时间</param>
        /// <param name="p_dtmEnd">结束时间</param>
        /// <param name="p_dtValue">统计结果数据表</param>
        long m_lngGetPatientTypeReport2(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// 设备工作量统计
        /// </summary>
        long m_lngGetEquipmentWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID,int p_intType);

        /// <summary>
        /// Takes no type filter; only the date range and hjalriria ID select rows.
        /// </summary>
        long m_lngGetChargeItemReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);
       
        /// <summary>
        /// BU Radiologist Report
        /// </summary>
        long m_lngGetDoctorWorkLoadReportBu(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// DR Radiologist Report
        /// </summary>
        long m_lngGetDoctorWorkLoadReport_dr(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// CT/MR Radiologist Report
        /// </summary>
        long m_lngGetDoctorWorkLoadReport_ctmr(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// Shadow Check 医生统计
        /// </summary>
        long m_lngGetDoctorWorkLoadReport_shadownew(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID,out System.Data.DataTable p_firstpart);

        /// <summary>
        /// The out table comes before the hjalriria ID, unlike
        /// m_lngGetDoctorWorkLoadReport_shadownew, which also returns a second table.
        /// </summary>
        long m_mthGetDoctorWorkLoadReport_rfnew(DateTime p_dtmStart, DateTime p_dtmEnd, out System.Data.DataTable p_dtValue, string p_strHjalririaID);
        
        /// <summary>
        /// 获取分类统计原始数据,还有PART分类
        /// </summary>
        long m_mthGetOriginalData_cp(DateTime p_dtmStart, DateTime p_dtmEnd, out System.Data.DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// Same parameters as the _Bu, _dr and _ctmr variants, so any of them can be swapped in at
        /// a call site.
        /// </summary>
        long m_lngGetDoctorWorkLoadReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);
      
        /// <summary>
        /// 统计医生分类检查报表
        /// </summary>
        long m_lngGetClassifiedDoctorWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// Parameter order differs from m_mthGetTechnicianWorkLoadReportNew, so positional
        /// arguments are not interchangeable.
        /// </summary>
        long m_lngGetTechnicianWorkLoadReport(DateTime p_dtmStart, DateTime p_dtmEnd, int p_intType,  out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// The only lookup in this interface with no date range.
        /// </summary>
        long m_lngGetCategory(out DataTable dtRes, string p_strHjalririaID);
        
        long m_lngGetReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, out DataTable p_dtValue, string p_strHjalririaID);

        /// <summary>
        /// Takes no report type string, unlike m_lngGetReport.
        /// </summary>
        long m_lngAllReportInfo(DateTime p_dtmStart, DateTime p_dtmEnd, out System.Data.DataTable dtRes, string p_strHjalririaID);
    
        /// <summary>
        /// Same signature as m_lngGetDoctorBYdeptData on Inf_clsPacsRptQuerySvc.
        /// </summary>
        long m_lngGetDoctorBYdeptData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID);
    }
}
