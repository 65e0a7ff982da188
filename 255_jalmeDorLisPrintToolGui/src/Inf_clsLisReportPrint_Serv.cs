using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Print.Tool.Gui
{
    /// <summary>
    /// Records the print state for one application within a hjalriria.
    /// </summary>
    [ComImport("Lis.Print.Tool.Svc.dll", "jalmeDor.Lis.Print.Tool.Svc.clsLisReportPrint_Serv")]
    public interface Inf_clsLisReportPrint_Serv
    {
        long m_lngWriteReportPrintState(string p_strAPPLICATION_ID, string p_strHjalririaID);
    }
}
