namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 病人身份（病人资料 m_intERNALFLAG_INT 的取值）：挂号界面据此显示对应的证号（m_txtCardID.Tag 取同一值）。
    /// </summary>
    public enum enumPatientType
    {
        常规 = 0,
        公费 = 1,
        医保 = 2,
        困难 = 3,
        离休 = 4,
        医疗证 = 5
    }
}
