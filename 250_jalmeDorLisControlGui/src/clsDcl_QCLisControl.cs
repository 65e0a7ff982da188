/*
 * Wraps QC dictionary, check-item and batch lookups, plus one report update, in calls to remote
 * services, and returns each service's long status. A proxy is requested from
 * clsServiceProxyFactory on every call, and no call passes the principal. Queries go to
 * Inf_clsQueryQC_Serv, and the report update goes to Inf_clsTransactonQC_Serv.
 */
namespace jalmeDor.Lis.Control.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Global.Data;

    /// <summary>
    /// QC dictionary and batch controller; every call is scoped by the current hjalriria ID.
    /// </summary>
    class clsDcl_QCLisControl : jalmeDor.Base.Gui.clsDomainController_Base
    {

        public long m_lngGetCheckItemTree(out clsLISUserGroupNode root)
        {
            root = null;

            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngGetCheckItemTree(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out root);
        }

        public long m_lngGetDeviceQCCheckItemByID(string p_strDeviceID, out clsLISCheckItemNode[] p_objResultArr)
        {
            p_objResultArr = null;
            // A null or empty device ID returns 0 without contacting the service and leaves the
            // result array null. For example, "" gives status 0 and a null array, so a 0 status
            // alone does not mean the array is set.
            if (string.IsNullOrEmpty(p_strDeviceID))
                return 0;
            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngGetDeviceQCCheckItemByID(p_strDeviceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

        public long m_lngFindCheckMethod(out clsLisCheckMethodVO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngFindCheckMethod(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objRecordArr);
        }

        public long m_lngFindConcentration(out clsLisConcentrationVO[] p_objResultArr)
        {
            p_objResultArr = null;
            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngFindConcentration(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

        public long m_lngFindQCBatchCombinatorial(clsLisQCBatchSchVO p_objCondition, out clsLisQCBatchVO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            // The hjalriria ID comes before the search condition in this service signature.
            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngFindQCBatchCombinatorial(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objCondition, out p_objRecordArr);
        }

        /// <summary>
        /// Sends a single report record, with the hjalriria ID first. There is no out parameter, so
        /// only the returned status reports the outcome.
        /// </summary>
        public long m_lngQCReportUpdate(clsLisQCReportVO p_objRecord)
        {
            return clsServiceProxyFactory.Create<Inf_clsTransactonQC_Serv>().m_lngUpdateQCReport(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_objRecord);
        }

        /// <summary>
        /// Unlike the finders above, this method does not set the out array to null first; only the
        /// service call assigns it.
        /// </summary>
        public long m_lngFindVendor(out clsLisVendorVO[] p_objResultArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngFindVendor(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

        public long m_lngFindWorkGroup(out clsLisWorkGroupVO[] p_objResultArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryQC_Serv>().m_lngFindWorkGroup(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

    }
}
