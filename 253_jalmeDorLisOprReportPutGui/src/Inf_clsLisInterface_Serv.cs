/*
 * Declares the client contract for the service class named in the attribute below. It covers
 * creating and saving applications together with their samples, reports, units and device
 * relations. Every method takes an IPrincipal first and returns a long, and hands results back
 * through out or ref parameters. Most methods also take a hjalriria ID string, and some take an
 * enmHjalriria value as well.
 */
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System.Security.Principal;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Lis.ValueObject;

    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsLisInterface_Serv")]
    public interface Inf_clsLisInterface_Serv
    {
        /// <summary>
        /// Takes the main application VO and arrays of units and device relations, and returns a
        /// light application VO through the out parameter.
        /// </summary>
        long m_lngAppAddNewWithoutMerge(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisInfAppMain_VO p_objAppMain, clsLisInfAppUnit_VO[] p_objAppUnitArr, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr, enmHjalriria p_enmHjalriria, out clsLisApplLight_VO p_objLisAppLightVO);
        /// <summary>
        /// Array overload: the sample unit array is passed by ref, so the call may replace the
        /// caller's array reference.
        /// </summary>
        long m_lngCreateApplication(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisInfAppInfo_VO p_objAppMainInfo, ref clsLISInfSampleItemUnit_VO[] p_objSampleUnitArr, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// Single-sample overload. The unit is also passed by ref and may be replaced, and extra
        /// flags are passed ahead of the hjalriria.
        /// </summary>
        long m_lngCreateApplication(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLisInfAppInfo_VO p_objAppMainInfo, ref clsLISInfSampleItemUnit_VO p_objSampleUnit, bool p_blnAutoBarcode, int p_intOperatorFlow, enmHjalriria p_enmHjalriria);
        /// <summary>
        /// Returns the new application ID as an out string. m_lngSaveAppDevRelationInfo takes an
        /// application ID as input, such as one returned here.
        /// </summary>
        long m_lngInsertLisAppInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISAppInfo_VO p_objLisAppInfo, out string p_strApplicationID);
        long m_lngInsertLisReportInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISAppReportInfo_VO p_objLisAppReportInfo);
        /// <summary>
        /// Returns the new sample ID as an out string. m_lngSaveApplInfo takes a sample ID as
        /// input.
        /// </summary>
        long m_lngInsertLisSampleInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISSampleInfo_VO p_objSampleInfo, enmHjalriria p_enmHjalriria, out string p_strSampleID);
        /// <summary>
        /// The hjalriria ID comes after the unit ID array and the sample ID, not second as in most
        /// methods here.
        /// </summary>
        long m_lngSaveApplInfo(IPrincipal p_objPrincipal, clsLISAppInfo_VO p_objLISAppInfo, clsLISAppReportInfo_VO p_objLISAppReportInfo, string[] p_strApplUnitIDArr, string p_strSampleID, string p_strHjalririaID, out string p_strApplicationID);
        /// <summary>
        /// Here the hjalriria ID comes last, while other methods take it second. Arguments are
        /// positional, so keep each call in exactly this order.
        /// </summary>
        long m_lngSaveAppLisAttachRelation(IPrincipal p_objPrincipal, clsLISInfApplItemUnit_VO p_objLISAppItemUnit, int p_intSysFrom, string p_strRegisterID, string p_strHjalririaID);
        /// <summary>
        /// The application ID comes before the hjalriria ID.
        /// </summary>
        long m_lngSaveAppDevRelationInfo(IPrincipal p_objPrincipal, string p_strApplicationID, string p_strHjalririaID, clsLISAppDeviceRelation_VO[] p_objAppDevRelationArr);
        /// <summary>
        /// Saves application, report and sample VOs in one call and returns both an application ID
        /// and a sample ID.
        /// </summary>
        long m_lngSaveLisAppInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, clsLISAppInfo_VO p_objLisAppInfo, clsLISAppReportInfo_VO p_objLisReportInfo, clsLISSampleInfo_VO p_objSampleInfo, enmHjalriria p_enmHjalriria, out string p_strApplicationID, out string p_strSampleID);
    }
}
