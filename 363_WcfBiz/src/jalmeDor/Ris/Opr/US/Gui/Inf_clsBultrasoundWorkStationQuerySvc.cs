namespace jalmeDor.Ris.Opr.US.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// The same type name is also bound from Ris.Opr.US_AI.Svc.dll; this contract targets
    /// Ris.Opr.US.Svc.dll.
    /// </summary>
    [ComImport("Ris.Opr.US.Svc.dll", "jalmeDor.Ris.Opr.US.Svc.clsBultrasoundWorkStationQuerySvc")]
    public interface Inf_clsBultrasoundWorkStationQuerySvc
    {
        long m_lngGetERGoodInfoList(out List<jalmeDor.Ris.ValueObject.clsERGoodInfo> p_lstERGoodInfo);
        long m_lngGetPatientIDsByIDs(string p_strAccountID, string p_strHjalririaID, string p_strVPId, out string p_strPatientID, out string p_strPatientCardID);
        long m_lngGetReport(string p_strReportID, string p_strHjalririaID, out jalmeDor.Ris.ValueObject.clsUltraSoundReport p_objReport);
        /// <summary>
        /// The condition text and its parameter list travel together, so edits to one must keep the
        /// other in step.
        /// </summary>
        long m_lngGetReportList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport);
        /// <summary>
        /// This overload differs from the next only by the bool flag.
        /// </summary>
        long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam, bool m_bolInterFace, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport);
        long m_lngGetReportTitleList(string p_strSqlCase, List<object> p_lstParam, string p_strHjalririaID, out List<jalmeDor.Ris.ValueObject.clsUltraSoundReport> p_lstReport);
        /// <summary>
        /// Because the table is passed by ref, the implementation may fill it or replace it.
        /// </summary>
        void m_mthGetApplyDetail(ref DataTable dtRecords, string p_strApplyID, string p_strHjalririaID);
    }
}
