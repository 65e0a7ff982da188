namespace jalmeDor.Emr.IWcf
{
    using System.Data;
    using jalmeDor.Base.ObjectGenerator;

    /// <summary>
    /// 病历时限提示消息 (中间层类 clsCaseMessageServ 尚无部件持有)
    /// </summary>
    [ComImport("Emr.PatientManage.Svc.dll", "jalmeDor.Emr.PatientManage.Svc.clsCaseMessageServ")]
    public interface Inf_clsCaseMessageServ
    {
        long m_lngCheckMessageExist(string p_strHjalririaID, string p_strDeptId, ref int p_intCount);
        long m_lngGetTodayMessage(string p_strHjalririaID, string p_strDeptId, bool p_blnIsProcessDepartmentNow, ref DataTable p_dtbMessages);
        long m_lngProcessCueDeadTable(string p_strHjalririaID, string p_strDeptId, bool p_blnIsProcessDepartmentNow, ref DataTable p_dtbMessages);
    }
}
