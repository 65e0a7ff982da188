namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 输入框获得焦点时的高亮辅助。医嘱录入界面只声明了它的字段 (m_objHighlight)，没有调用任何成员。
    /// </summary>
    internal class clsTextFocusHighlight
    {
    }
}
