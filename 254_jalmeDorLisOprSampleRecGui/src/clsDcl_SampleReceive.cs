/*
 * Holds no state: each method creates a new service proxy for its call and returns that call's
 * result. Reads go through Inf_clsQuerySampleReceiveServ, and the employee list comes from
 * Inf_clsLisCommon_Serv. The four writes (sample back, accept, check number and status) go through
 * Inf_clsSampleReceive_Serv. Callers need the global hjalriria settings loaded before any call,
 * because every method dereferences them.
 */
namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using global::Lis.Base.Gui;
    using jalmeDor.Lis.ValueObject;
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// Client-side wrappers over the sample reception services. Each call adds the current hjalriria
    /// ID from the global settings and returns the service's long result unchanged.
    /// </summary>
    public class clsDcl_SampleReceive : clsDomainController_Base
    {
        public long m_lngAppEmergency(out DataTable p_dtResult)
        {
            // The null preset is always replaced, because the service call assigns the out value
            // before this method returns.
            p_dtResult = null;
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngAppEmergency(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngGetAllCheckCategory(out DataTable p_dtbCheckCategory)
        {
            p_dtbCheckCategory = null;
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngGetAllCheckCategory(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbCheckCategory);
        }

        public long m_lngGetAllEmployee(out DataTable p_dtResult)
        {
            // Unlike its neighbours, this method does not preset the out value, so only the common
            // service assigns it.
            Inf_clsLisCommon_Serv serv = clsServiceProxyFactory.Create<Inf_clsLisCommon_Serv>();
            return serv.m_lngGetAllEmployee(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngGetAllSampleType(out DataTable p_dtResult)
        {
            p_dtResult = null;
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngGetAllSampleType(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngQueryAcceptSampleInfo(clsLISApplicationSchVO p_objQuerySampleInfoVo, out clsSampleInfo[] p_objSampleInfoArr)
        {
            p_objSampleInfoArr = null;
            // The hjalriria ID comes before the search VO here, while in the single-ID lookups
            // below it follows the sample ID.
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngQueryAcceptSampleInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objQuerySampleInfoVo, out p_objSampleInfoArr);
        }

        /// <summary>
        /// The hjalriria ID goes third here, between the two device values and the two out values,
        /// not before the out value as in most other calls.
        /// </summary>
        public long m_lngQueryAppID(string p_strDevID, string p_strDevSamleID, out string p_strDeviceID, out string InsertSeq)
        {
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngQueryAppID(p_strDevID, p_strDevSamleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strDeviceID, out InsertSeq);
        }

        public long m_lngQueryChekNo(string p_strSampleID, out string p_strCheckNO)
        {
            p_strCheckNO = null;
            // The argument order is sample ID, then hjalriria ID, then the out value, the same
            // order used by the charge and inventory queries.
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngQueryChekNo(p_strSampleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strCheckNO);
        }

        public long m_lngQueryCharge(string p_strSampleID, out string p_strPyStatus)
        {
            p_strPyStatus = null;
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngQueryCharge(p_strSampleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strPyStatus);
        }

        public long m_lngQueryInsertSeq(string p_strDevID, string p_strDevSamleID, out string p_strSeq)
        {
            // The arguments are ordered like m_lngQueryAppID: both device values come first and
            // the hjalriria ID sits third.
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngQueryInsertSeq(p_strDevID, p_strDevSamleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strSeq);
        }

        public long m_lngQueyInventoryBarcodeInfo(string p_strBarcode, out DataTable p_dtResult)
        {
            p_dtResult = null;
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_lngQueyInventoryBarcodeInfo(p_strBarcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngQuerySampleInfoByBarcode(string p_strBarCode, out List<clsSampleInfo> p_objSampleInfoVO)
        {
            p_objSampleInfoVO = null;
            // Only the g_DRALAVIO branch reads p_strBarCode.Length, so a null barcode throws
            // NullReferenceException there but is passed through unchanged for every other
            // hjalriria.
            Inf_clsQuerySampleReceiveServ serv = clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>();
            // Barcode length picks the query mode only for hjalriria g_DRALAVIO. Up to 11
            // characters uses mode 0, and 12 or more uses mode 1. For example, an 11-character
            // barcode gives 0 and a 12-character barcode gives 1. Every other hjalriria always uses
            // mode 0.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.g_DRALAVIO)
            {
                return ((p_strBarCode.Length <= 11) ? serv.m_lngQuerySampleInfoByBarcode(p_strBarCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objSampleInfoVO, 0) : serv.m_lngQuerySampleInfoByBarcode(p_strBarCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objSampleInfoVO, 1));
            }
            return serv.m_lngQuerySampleInfoByBarcode(p_strBarCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objSampleInfoVO, 0);
        }

        public long m_lngSampleBack(string p_strSampleID, string p_strAcceptID, string[] p_strSourceItemIDArr)
        {
            // In all four update wrappers the hjalriria ID is the last argument, after the item ID
            // array.
            return clsServiceProxyFactory.Create<Inf_clsSampleReceive_Serv>().m_lngSampleBack(p_strSampleID, p_strAcceptID, p_strSourceItemIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngUpdateAccept(string p_strSampleID, string p_strAcceptDate, string p_strAcceptID, string[] p_strSourceItemIDArr)
        {
            // The accept date is passed as a string unchanged. No format is checked on this side.
            return clsServiceProxyFactory.Create<Inf_clsSampleReceive_Serv>().m_lngUpdateAccept(p_strSampleID, p_strAcceptDate, p_strAcceptID, p_strSourceItemIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngUpdateCheckNO(string p_strAppID, string strDeviceID, string p_strSampleID, string p_strInserSeq, string p_strCheckNo)
        {
            // This passes the five values, starting with the app ID and device ID that
            // m_lngQueryAppID returns, in the order given, with the hjalriria ID last.
            return clsServiceProxyFactory.Create<Inf_clsSampleReceive_Serv>().m_lngUpdateCheckNO(p_strAppID, strDeviceID, p_strSampleID, p_strInserSeq, p_strCheckNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_lngUpdateStatus(string p_strSampleBarcode, string p_strInvenBarcode)
        {
            // Takes both the sample barcode and the inventory barcode, and no out value comes
            // back, only the result code.
            return clsServiceProxyFactory.Create<Inf_clsSampleReceive_Serv>().m_lngUpdateStatus(p_strSampleBarcode, p_strInvenBarcode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        public long m_QuerySampleStatus(string p_strSampleID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge)
        {
            // The hjalriria ID goes between the sample ID and the three out values.
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_QuerySampleStatus(p_strSampleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_SampleStatus, out p_ReportStatus, out p_blnCharge);
        }

        public long m_QuerySampleStatus(string p_strSampleID, out LisSampleStatus p_SampleStatus, out LisReportStatus p_ReportStatus, out bool p_blnCharge, out string p_strAppID)
        {
            // This overload matches the one above but also returns the app ID as a fifth out
            // value.
            return clsServiceProxyFactory.Create<Inf_clsQuerySampleReceiveServ>().m_QuerySampleStatus(p_strSampleID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_SampleStatus, out p_ReportStatus, out p_blnCharge, out p_strAppID);
        }
    }
}
