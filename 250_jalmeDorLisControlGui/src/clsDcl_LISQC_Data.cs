/*
 * Forwards quality-control queries and updates from the GUI to remote services. Every call asks
 * clsServiceProxyFactory.Create for a proxy and returns the service's long status unchanged, with
 * results passed back only through out or ref parameters. Reads go to Inf_clsLIS_QC_Query_Serv.
 * Invalidation, saving, the X/SD/CV refresh, report deletion and report saving go to
 * Inf_clsLIS_QC_Serv. The class keeps no state of its own, and the hjalriria ID is read from the
 * global hjalriria object at each call. Because the class has no access modifier it is internal,
 * so even its public members are visible only inside this assembly.
 */
using System.IO;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Lis.Control.Gui
{
    /// <summary>
    /// Quality-control data controller. Most calls pass the inherited objPrincipal with the
    /// hjalriria ID. The report deletion, date-range report, item result, report batch, report save
    /// and month report calls send only the hjalriria ID.
    /// </summary>
    class clsDcl_LISQC_Data : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// The clsQC_BatchDetial array returned here is the input type of
        /// m_lngQueryBatchDetialQCData, so the two calls can be chained.
        /// </summary>
        internal long m_lngQueryQCBatchDetialInfo(long p_lngQCBatchSeq, string p_strDeviceQCItemID, out clsQC_BatchDetial[] p_objQCBatchDetialArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryQCBatchDetialInfo(objPrincipal, p_lngQCBatchSeq, p_strDeviceQCItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objQCBatchDetialArr);
        }

        /// <summary>
        /// The dates are strings and are neither parsed nor checked here. The item ID array is
        /// passed as given, so the service must handle its contents, including null or empty.
        /// </summary>
        internal long m_lngQueryQCData(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string[] p_strQCItemIDArr, out clsQCDataByDay[] p_objQCDataArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryQCData(objPrincipal, p_strBeginDate, p_strEndDate, p_lngQCBatchSeq, p_strQCItemIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objQCDataArr);
        }

        /// <summary>
        /// Takes a whole array of batch details rather than one batch sequence, so data for several
        /// details is requested in a single call.
        /// </summary>
        internal long m_lngQueryBatchDetialQCData(string p_strBeginDate, string p_strEndDate, clsQC_BatchDetial[] p_objQCBatchDetialArr, out clsQC_Data[] p_objQCDataArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryBatchDetialQCData(objPrincipal, p_strBeginDate, p_strEndDate, p_objQCBatchDetialArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objQCDataArr);
        }

        internal long m_lngInvalidQCData(long p_lngQCDataSeq)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Serv>().m_lngInvalidQCData(objPrincipal, p_lngQCDataSeq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Inserts, updates and deletions all go in one service call. The service fills the out
        /// sequence array, and this wrapper does not match it against the insert array.
        /// </summary>
        internal long m_lngSaveQCData(clsQC_Data[] p_objInsertQCDataArr, clsQC_Data[] p_objUpdateQCDataArr, long[] p_lngDelQCDataSeqArr, out long[] p_lngQCDataSeqArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Serv>().m_lngSaveQCData(objPrincipal, p_objInsertQCDataArr, p_objUpdateQCDataArr, p_lngDelQCDataSeqArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_lngQCDataSeqArr);
        }

        internal long m_lngQueryDeviceQCData(string p_strDeviceID, string p_strBeginDate, string p_strEndDate, string[] p_strQCSampleIDArr, out clsQCDeviceData[] p_objQCDeviceDataArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryDeviceQCData(objPrincipal, p_strDeviceID, p_strBeginDate, p_strEndDate, p_strQCSampleIDArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objQCDeviceDataArr);
        }

        /// <summary>
        /// p_decX, p_decSD and p_decCV are passed unchanged. Nothing here computes one from the
        /// others or checks them, so the caller must supply consistent values.
        /// </summary>
        internal long m_lngReflashQC_XSDCV(long p_lngQCBatchSeq, string p_strQCDevicedID, string p_strQCDevicedItemID, decimal p_decX, decimal p_decSD, decimal p_decCV)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Serv>().m_lngReflashQC_XSDCV(objPrincipal, p_lngQCBatchSeq, p_strQCDevicedID,
                        p_strQCDevicedItemID, p_decX, p_decSD, p_decCV, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// One call yields three results for the given batch, device and item: a clsQCReport array,
        /// a DataTable and a single clsQC_BatchDetial.
        /// </summary>
        internal long m_lngQueryQCReportInfo(long p_lngQCBatchSeq, string p_strDeviceID, string p_strQCItemID, out clsQCReport[] p_objQCReportArr, out DataTable p_dtResult, out clsQC_BatchDetial p_objQCBatchDetial)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryQCReportInfo(objPrincipal, p_lngQCBatchSeq, p_strDeviceID, p_strQCItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objQCReportArr, out p_dtResult, out p_objQCBatchDetial);
        }

        /// <summary>
        /// The report sequence travels as a long, with the hjalriria ID only.
        /// </summary>
        public long m_lngDeleteQCReport(long p_strQCReport_Seq_int)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Serv>().m_lngDeleteQCReport(p_strQCReport_Seq_int, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
        }

        /// <summary>
        /// Calls an overload of the same service method used by m_lngQueryQCReportInfo, but keyed
        /// by a date range and returning only one DataTable.
        /// </summary>
        public long m_lngGetQCReportInfo(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strQCItemID, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryQCReportInfo(p_strBeginDate, p_strEndDate, p_lngQCBatchSeq, p_strDeviceID, p_strQCItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngQueryDeviceList(out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryDeviceList(objPrincipal, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Takes a clsLisQCBatchSchVO search object, as m_lngQueryQCLot does, combines it with a
        /// start and end date, and gets two tables back.
        /// </summary>
        public long m_lngQueryResult(clsLisQCBatchSchVO objSch, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, out DataTable p_dtQcResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryResult(objPrincipal, objSch, p_strStartDate, p_strEndDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult, out p_dtQcResult);
        }

        /// <summary>
        /// p_strBeginData is sent as the begin date of the range, after the device, batch and check
        /// item keys.
        /// </summary>
        public long m_lngQueryItemQCResult(string p_strDeviceID, long p_lngBatchSeq, string p_strCheckItemID, string p_strBeginData, string p_strEndDate, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryItemQCResult(p_strDeviceID, p_lngBatchSeq, p_strCheckItemID, p_strBeginData, p_strEndDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        public long m_lngQueryQCReportBatch(string p_strBeginDate, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryQCReportBatch(p_strBeginDate, p_strEndDate, p_lngQCBatchSeq, p_strDeviceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Uses the same search object as m_lngQueryResult but no dates, and returns a single
        /// table.
        /// </summary>
        public long m_lngQueryQCLot(clsLisQCBatchSchVO objSch, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngQueryQCLot(objPrincipal, objSch, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Passed by ref, so the service can replace the save array and the caller's variable then
        /// holds the service's version. The hjalriria ID goes first in this signature.
        /// </summary>
        public long m_lngSaveReport(ref clsQCReport[] p_objSaveReport, clsQCReport[] p_objUpdateReport)
        {
            // Only the save array is passed by ref. The update array is passed by value, so if the
            // call reassigns it, the caller's variable does not change.
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Serv>().m_lngSaveReport(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref p_objSaveReport, p_objUpdateReport);
        }

        /// <summary>
        /// Follows the shape of the report batch query and adds a device check item ID. The date
        /// strings are passed unparsed.
        /// </summary>
        public long m_lngGetQCMonthReport(string p_strBeginData, string p_strEndDate, long p_lngQCBatchSeq, string p_strDeviceID, string p_strDeviceCheckItemID, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsLIS_QC_Query_Serv>().m_lngGetQCMonthReport(p_strBeginData, p_strEndDate, p_lngQCBatchSeq, p_strDeviceID, p_strDeviceCheckItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
