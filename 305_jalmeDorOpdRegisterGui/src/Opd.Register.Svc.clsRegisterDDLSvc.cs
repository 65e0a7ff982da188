namespace jalmeDor.Opd.Register.Gui
{
    using jalmeDor.Base.ObjectGenerator;

    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsRegisterDDLSvc")]
    public interface Inf_clsRegisterDDLSvc
    {
        /// <summary>
        /// Unlike the reset call below, this takes no hjalriria ID.
        /// </summary>
        long m_lngGetResgiterID(out string p_strREGISTERNO);
        long m_lngResetRegisterNo(string strdtDate, string p_strHjalririaID);
    }
}
