namespace jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Ipd.ValueObject;

    [ComImport("Ipd.Patient.Rpt.Svc.dll", "jalmeDor.Ipd.Patient.Rpt.Svc.clsInhjalririaReportSvc")]
    public interface Inf_clsInhjalririaReportSvc
    {
        /// <summary>
        /// This is the only call here that takes both a type code and an enmHjalriria value.
        /// </summary>
        long m_lngGetInhjalririaReportData(IPrincipal p_objPrincipal, int p_intType, int p_intInPatienType, string p_strAreaid, System.DateTime p_BeginTime, System.DateTime p_EndTime, out DataTable p_dtbResult, enmHjalriria p_enmHjalriria, string p_strHjalririaID);

        long m_lngGetOuthjalririaReportData(IPrincipal p_objPrincipal, int p_intInPatienType, string p_strAreaid, System.DateTime p_BeginTime, System.DateTime p_EndTime, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// It has the same signature as the method above; only the _Obdatix suffix selects the other
        /// service method.
        /// </summary>
        long m_lngGetOuthjalririaReportData_Obdatix(IPrincipal p_objPrincipal, int p_intInPatienType, string p_strAreaid, System.DateTime p_BeginTime, System.DateTime p_EndTime, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetAreaInfo(IPrincipal p_objPrincipal, string p_strFilter, out clsT_BSE_DEPTDESC_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// The condition is free text with no enforced shape. The _Obdatix variant below has the same
        /// signature.
        /// </summary>
        long GetOutDiagnoses(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID);

        long GetOutDiagnoses_Obdatix(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetConfigDept(IPrincipal p_objPrincipal, out clsBIHArea[] p_objBIHArea, string p_strHjalririaID);

        /// <summary>
        /// The department sequence is a string, and the results come back as a typed array rather
        /// than a table.
        /// </summary>
        long m_lngGetDeptData(IPrincipal p_objPrincipal, string p_strDeptseq, System.DateTime p_dtmBegin, System.DateTime p_dtmEnd, out clsPatientTransfer[] p_objPatientTransferArr, string p_strHjalririaID);
    }
}
