using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Appointment.Gui
{
    /// <summary>
    /// 预约科室设置查询（clsDcl_AppointmentDeptSetting）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsSvc_AppointmentDeptSetting_Query")]
    public interface Inf_clsSvc_AppointmentDeptSetting_Query
    {
        long m_lngGetReserveDept(string p_strHjalririaID, out DataTable p_dtbNotSet, out DataTable p_dtbSet);
    }

    /// <summary>
    /// 预约科室设置更新（clsDcl_AppointmentDeptSetting）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsSvc_AppointmentDeptSetting_Update")]
    public interface Inf_clsSvc_AppointmentDeptSetting_Update
    {
        long m_lngAddReserveDept(string p_strHjalririaID, List<string> p_lstDeptId);
        long m_lngDeleteReserveDept(string p_strHjalririaID, List<string> p_lstDeptId);
    }

    /// <summary>
    /// 医生预约号设置、预约单位查询（clsDcl_AppointmentNoSetting）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsSvc_DoctReserveNoSettingQuery")]
    public interface Inf_clsSvc_DoctReserveNoSettingQuery
    {
        long m_lngGetReserveCompany(bool p_blnIsContainStop, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetOutPatDoct(string p_strHjalririaID, out DataTable p_dtbDoct);
        long m_lngGetReserveNoSettingDoct(string p_strHjalririaID, out jalmeDor.Base.ValueObject.clsEmployee[] p_objOutPatDoctVO);
        long m_lngGetDoctReserveNoSetting(string p_strHjalririaID, out DataTable p_dtbResult);
        bool m_blnIsExistOrderNoFlag(string p_strOrderNoFlag, string p_strHjalririaID);
        long m_lngGetPlanDictForExport(string p_strCompanyId, DateTime p_dtStart, DateTime p_dtEnd, string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetDeptDictForExport(string p_strHjalririaID, out DataTable p_dtbResult);
        long m_lngGetDocDictForExport(string p_strHjalririaID, out DataTable p_dtbResult);
    }

    /// <summary>
    /// 医生预约号设置、预约单位更新（clsDcl_AppointmentNoSetting）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsSvc_DoctReserveNoSetting")]
    public interface Inf_clsSvc_DoctReserveNoSetting
    {
        long m_lngSaveDoctReserveNoSetting(string p_strHjalririaID, DataTable p_dtbInsert, DataTable p_dtbUpdate);
        long m_lngAddDoctReserveNoSetting(string p_strEmpId, string p_strHjalririaID);
        long m_lngDeleteDoctReserveNoSetting(string p_strEmpId, string p_strHjalririaID);
        long m_lngAddReserveCompany(string p_strCompanyName, string p_strOrderNoFlag, string p_strPyCode, string p_strWbCode, int p_intStop, string p_strHjalririaID, out string p_strCompanyId);
        long m_lngUpdateReserveCompany(string p_strCompanyId, string p_strCompanyName, string p_strOrderNoFlag, string p_strPyCode, string p_strWbCode, int p_intStop, string p_strHjalririaID);
        long m_lngDeleteReserveCompany(string p_strCompanyId, string p_strHjalririaID);
    }

    /// <summary>
    /// 套餐录入、进程查询（clsDcl_ChaXunTaoCan）
    /// </summary>
    [ComImport("Opd.Appointment.Svc.dll", "jalmeDor.Opd.Appointment.Svc.clsSvc_ChaXunTaoCan")]
    public interface Inf_clsSvc_ChaXunTaoCan
    {
        long m_lngUpdateLuRuQingKuang(List<clsXiangMuLuRu_VO> p_lstXiangMu, List<clsXiangMuLuRu_VO> p_lstZhubiao, string p_strHjalririaID);
        long m_lngGetLuRuQingKuang(string p_strStart, string p_strEnd, string p_strChuFangHao, string p_strZhengLiaoKa, out List<clsXiangMuLuRu_VO> p_lstXiangMu, string p_strHjalririaID);
        long m_lngGetTaoCanJinCheng(string p_strStart, string p_strEnd, string p_strMyName, string p_strZhengLiao, out List<clsChaXunTaoCan_VO> p_lstChaXun, string p_strHjalririaID);
    }
}
