/*
 * Holiday and working-hours service contract, tied by its attribute to a class name in
 * Base.BaseInfo.Svc.dll. Add calls hand back set IDs through out parameters, and the delete and
 * duty-time calls take a p_lngSetID of the same long type.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System;
    using System.Data;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsEMR_HolidayService")]
    public interface Inf_clsEMR_HolidayService
    {
        long m_lngAddHolidaySet(clsHolidaySetting_VO p_objHoliday, string p_strHjalririaID, out long p_lngSetID);
        /// <summary>
        /// Takes an array of working-hour VOs and returns an array of longs, but the signature does
        /// not force the two arrays to match in length.
        /// </summary>
        long m_lngAddWorkingHoursSet(clsWorkingHoursSet_VO[] p_objWorkArr, string p_strHjalririaID, out long[] p_lngSetID);
        long m_lngCheckHasSetDate(DateTime[] p_dtmSetDate, int p_intType, string p_strHjalririaID, out bool p_blnHasSet);
        long m_lngDeleteHolidaySet(long p_lngSetID, string p_strHjalririaID);
        long m_lngGetHolidaySet(string p_strHjalririaID, out DataTable p_dtbData);
        long m_lngGetWorkingHours(string p_strHjalririaID, out DataTable p_dtbData);
        long m_lngModifyDutyTime(long p_lngSetID, DateTime p_dtmBeginTime, DateTime p_dtmEndTime, string p_strHjalririaID);
        long m_lngModifyWorkingHoursSet(clsWorkingHoursSet_VO[] p_objWorkArr, string p_strHjalririaID);
    }
}
