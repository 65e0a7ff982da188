namespace jalmeDor.Base.Gui
{
    /// <summary>
    /// 子窗体类型 (frmMDI_Child_Base.m_EnmFormType)
    /// The main window shows its toolbar only while the active child is MainForm, and sends the
    /// toolbar's built-in operations (Save, Print, Exit ...) to the child's objController unless the
    /// child is NoEMR.
    /// </summary>
    public enum FormType
    {
        MainForm,
        NoEMR
    }
}
