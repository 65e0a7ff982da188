/*
 * Declares the bed-appointment contract: it lists and filters appointment applications, counts
 * unused beds per department, confirms applications, files urgent or bed-shortage applications and
 * deletes them. The ComImport attribute ties the interface to the named class in Ipd.Bed.Svc.dll.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using System.Security.Principal;
using System.Data;

namespace jalmeDor.Ipd.Bed.Svc
{
    [ComImport("Ipd.Bed.Svc.dll", "jalmeDor.Ipd.Bed.Svc.clsBedAppointmentSvc")]
    public interface Inf_clsBedAppointmentSvc
    {
        /// <summary>
        /// Every filter is a string, including the two times. The hjalriria ID comes before the out
        /// table here, not last as in the other Bed interfaces.
        /// </summary>
        Int64 m_lngGetBedAppointmentData(string beginTime, string endTime, string patientType, string status, string search, string hjalririaId, out DataTable dtResult);

        Int64 m_lngGetBedUnUsedCount(string deptId, string hjalririaId, out DataTable dtResult);

        /// <summary>
        /// Confirms a list of applications in one call, with one operator and status for all; a
        /// message comes back through errormsg.
        /// </summary>
        Int64 m_lngApplyComfirm(List<clsBedApplyComfirm_VO> comfirm_VOs, string operid, string status, string hjalririaId, out string errormsg);

        /// <summary>
        /// All ten arguments are strings in a fixed order, so swapping two, such as deptid and
        /// deptname, still compiles.
        /// </summary>
        Int64 m_lngAddBedUrgentApply(string appname, string appsex, string appidcard, string apptel, string appbirth, string deptid, string deptname, string doctorid, string doctorname, string hjalririaid);

        Int64 m_lngBedLessApply(string applyid, string status, string hjalririaId);

        Int64 m_lngGetBedAppTobeAdmittedData(string deptid, string search, string hjalririaId, out DataTable dtResult);

        Int64 m_lngDeleteApply(string applyid, string hjalririaId);
    }
}
