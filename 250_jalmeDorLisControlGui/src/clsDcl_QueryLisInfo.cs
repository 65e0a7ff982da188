/*
 * Forwards lab request, item and result lookups to Inf_clsQueryLisWithOutTransaction_Serv,
 * requesting a proxy on every call. Each call adds the current hjalriria ID and never the
 * principal. Results come back only through out parameters, and the service's long status is
 * returned unchanged.
 */
using System.Data;
using jalmeDor.Base.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Lis.Control.Gui
{
    /// <summary>
    /// Lab request and result lookups, all through the non-transactional query service and scoped
    /// to the current hjalriria.
    /// </summary>
    class clsDcl_QueryLisInfo : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Returns an array of clsLisApplMainVO, the same result type as the card number lookup
        /// below.
        /// </summary>
        internal long m_lngQueryInHjalririaLisInfoByRegisterID(string p_strResterID, out clsLisApplMainVO[] p_objResultArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngQueryInHjalririaLisInfoByRegisterID(p_strResterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

        internal long m_lngQueryLisInfoByPatientCardNo(string p_strPatientCardNo, out clsLisApplMainVO[] p_objResultArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngQueryLisInfoByPatientCardNo(p_strPatientCardNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
        }

        /// <summary>
        /// Maps to the service's m_lngGetLISInfoByApplicationID and yields a single
        /// clsLISOprInof_VO rather than an array.
        /// </summary>
        internal long m_lngQueryLisInfoByAppID(string p_strApplID, out clsLISOprInof_VO p_objLISInfoVO)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetLISInfoByApplicationID(p_strApplID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objLISInfoVO);
        }

        internal long m_lngGetLabItemInfo(string p_strApplyId, out clsLabCheckResultSub_VO[] p_objLibMSubArr)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetLabItemInfo(p_strApplyId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objLibMSubArr);
        }

        /// <summary>
        /// This is the single-request overload; the origin date and p_blnRealResult go to the
        /// service untouched. The public overload below takes many request IDs and a confirm date
        /// instead.
        /// </summary>
        internal long m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, out DataTable p_dtbResultList)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetCheckResultTable(p_strAppID, p_strOringinDate, p_blnRealResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResultList);
        }

        /// <summary>
        /// Keyed by patient ID rather than by request ID.
        /// </summary>
        public long m_lngGetPatientAppUnitInfo(string p_strPatientID, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetPatientAppUnitInfo(p_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }

        /// <summary>
        /// Sends the whole ID array in one call. Its contents, including null or empty, are not
        /// checked here.
        /// </summary>
        public long m_lngGetCheckResultTable(string[] p_strAppIDArr, string p_strConfirmDat, out DataTable p_dtResult)
        {
            return clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>().m_lngGetCheckResultTable(p_strAppIDArr, p_strConfirmDat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
        }
    }
}
