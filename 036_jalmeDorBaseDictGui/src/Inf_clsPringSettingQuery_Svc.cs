namespace jalmeDor.Base.Dict.Gui {
    using System.Data;

    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;

    /// <summary>
    /// The attribute binds by string to clsPringSettingQuery_Svc.
    /// </summary>
    [ComImport("Base.Dict.Svc.dll", "jalmeDor.Base.Dict.Svc.clsPringSettingQuery_Svc")]
    public interface Inf_clsPringSettingQuery_Svc
    {
        /// <summary>
        /// One call returns both the login-file array and the item table for the given hjalriria and
        /// IP address.
        /// </summary>
        long m_lngGetPrintItems(string p_strHjalririaID, string p_strIPadress, out clsLoginFile[] arrLoginfile, out DataTable dtItems);
        long m_lngGetLoginFileSetting(string p_strHjalririaID, out clsLoginFile[] p_lstLoginFile);
        long m_lngGetMaxModuleID(string p_strHjalririaId ,out string p_strModuleId);
    }
}
