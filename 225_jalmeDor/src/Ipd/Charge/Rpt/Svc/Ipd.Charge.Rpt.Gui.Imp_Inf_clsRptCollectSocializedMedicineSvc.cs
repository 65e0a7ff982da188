/*
 * Declares province and city socialized medicine reports over a date range and an array of IDs.
 * Each report comes either as a summary, as a detail table or as one combined call returning both.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptCollectSocializedMedicineSvc")]
    public interface Inf_clsRptCollectSocializedMedicineSvc
    {
        /// <summary>
        /// Returns together the summary and detail tables that the next two methods return
        /// separately. Only this method and the detail one take strRptID.
        /// </summary>
        long m_lngQueryProvinceSocialized(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial, string strRptID, string p_strHjalririaID);
        long m_lngQueryProvinceSocializedMedicine(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, string p_strHjalririaID);
        long m_lngQueryProvinceSocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strProvinceSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, string strRptID, string p_strHjalririaID);
        /// <summary>
        /// The city queries add a bool and two string filters that the province queries lack.
        /// </summary>
        long m_lngQueryCitySocializedMedicine(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        long m_lngQueryCitySocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        long mLlngQueryCitySocializedBedInfo(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        /// <summary>
        /// Combines the three city queries above into one call with the same filters and returns
        /// all three tables. The Collect queries below take none of these filters.
        /// </summary>
        long m_lngQueryCitySocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial, out DataTable p_dtbBedInfo, bool m_bolFylb, string m_strPIdentity, string m_strTxcwf, string p_strHjalririaID);
        long m_lngQueryCityCollectSocializedMedicine(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, string p_strHjalririaID);
        long m_lngQueryCityCollectSocializedMedicineDetial(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, string p_strHjalririaID);
        long m_lngQueryCityCollectSocialized(IPrincipal p_objPrincipal, string[] p_strAreaSocializedIDArr, string p_strStartDate, string p_strEndDate, out DataTable p_dtDate, out DataTable p_dtDateDetial, string p_strHjalririaID);
    }
}
