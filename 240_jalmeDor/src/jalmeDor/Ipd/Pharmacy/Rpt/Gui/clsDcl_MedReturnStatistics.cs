/*
 * Gives the report forms access to medicine-return statistics queries. These cover department and
 * employee lists, return and put-away details by store and date range, and the department ID or
 * room name for a store. Each method forwards the form's arguments, in the same order, to the
 * service method of the same name. It hands back the service's table or string through its out
 * parameter. No state is kept between calls.
 */
namespace jalmeDor.Ipd.Pharmacy.Rpt.Gui
{
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.Global.Info;
    using global::Ipd.Pharmacy.Rpt.Svc;
    using System;
    using System.Data;

    /// <summary>
    /// Thin front for the medicine-return statistics service. Every call builds a new proxy and
    /// passes the caller's principal and the current hjalriria ID. Nothing is caught here, so
    /// exceptions from proxy creation or the call reach the caller. The return code is passed
    /// through unchanged.
    /// </summary>
    public class clsDcl_MedReturnStatistics : clsDomainController_Base
    {
        /// <summary>
        /// Returns the department table. This query takes no filter arguments.
        /// </summary>
        public long m_lngGetDeptInfomation(out DataTable m_dtReuslt)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetDeptInfomation(base.objPrincipal, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }

        /// <summary>
        /// Filters by store ID and the dtmBegin to dtmEnd range. The reprint flag and return bill
        /// number go to the service unchanged, and the service decides what they mean.
        /// </summary>
        public long m_lngGetReturnMedAndPutedMedInfoByConditions(string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNo, out DataTable m_dtReuslt)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetReturnMedAndPutedMedInfoByConditions(base.objPrincipal, m_strMedStoreid, dtmBegin, dtmEnd, p_blnReprint, p_strReturnBillNo, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }

        /// <summary>
        /// Takes the same arguments as m_lngGetReturnMedAndPutedMedInfoByConditions but calls the
        /// service's BYOPMedDept variant.
        /// </summary>
        public long m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnReprint, string p_strReturnBillNo, out DataTable m_dtReuslt)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetReturnMedAndPutedMedInfoByConditionsBYOPMedDept(base.objPrincipal, m_strMedStoreid, dtmBegin, dtmEnd, p_blnReprint, p_strReturnBillNo, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }

        /// <summary>
        /// Uses the same store and date filter, but with an audit flag and a unit name in place of
        /// the reprint flag and bill number.
        /// </summary>
        public long m_lngGetReturnMedInfoForCP(string m_strMedStoreid, DateTime dtmBegin, DateTime dtmEnd, bool p_blnAudit, string p_strUnitName, out DataTable m_dtReuslt)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetReturnMedInfoForCP(base.objPrincipal, m_strMedStoreid, dtmBegin, dtmEnd, p_blnAudit, p_strUnitName, out m_dtReuslt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }

        /// <summary>
        /// Maps a storage ID to a department ID, returned through the out string.
        /// </summary>
        internal long m_lngGetDeptIDForStore(string m_strStorageID, out string m_strDeptID)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetDeptIDForStore(base.objPrincipal, m_strStorageID, out m_strDeptID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }

        /// <summary>
        /// Looks up the store room name for a storage ID, returned through p_strStoreRoomName.
        /// </summary>
        internal long m_lngGetDrugStoreRoomName(string m_strStorageID, out string p_strStoreRoomName)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetDrugStoreRoomName(base.objPrincipal, m_strStorageID, out p_strStoreRoomName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }

        /// <summary>
        /// Returns the employee table. Like the department query, it takes no filter.
        /// </summary>
        public long m_lngGetEmpInfo(out DataTable dt)
        {
            long num;
            Inf_clsMedReturnStatisticsSVC isvc1 = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsMedReturnStatisticsSVC>();
            num = isvc1.m_lngGetEmpInfo(base.objPrincipal, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            return num;
        }
    }
}
