/*
 * Runs inpatient and discharged-patient count queries against Inf_clsHISReportZYNoTransation_Svc
 * for a date range and an optional pay type. Each method picks one of two service overloads. A
 * null pay type or "0000" uses the overload with no pay-type argument, and any other value is
 * passed as text. Unlike the other controllers, these methods create the proxy outside the try and
 * swallow exceptions without logging.
 */
using System;
using System.Data;
using jalmeDor;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    ///  功能：设置住院收费类型查询的领域控制器。
    ///  描述：按类型查询
    ///  创建时间:2009-03-09
    /// </summary>
    public class clsDcl_StatQuery : jalmeDor.Base.Gui.clsDomainController_Base
    {
        #region constructer
        public clsDcl_StatQuery() : base() { }
        #endregion;

        #region 查询病人人数统计
        /// <summary>
        /// 查询病人人数统计
        /// </summary>
        /// <param name="dtStartime">查询起始时间</param>
        /// <param name="dtEndTime">查询截至时间</param>
        /// <param name="strPaytypeId">付费类别</param>
        /// <returns>查询成功与否标志(大于零成功，小于零失败)</returns>
        /// 
        public long GetPatientBihStatistics(DateTime dtStartime, DateTime dtEndTime, object strPaytypeId, out DataTable dtbResult)
        {
            // dtbResult is nulled so the catch path can return with it assigned.
            long lngResult = 0;
            dtbResult = null;
            Inf_clsHISReportZYNoTransation_Svc Svc = null;

            // Because this call is outside the try, a failure in the proxy factory is not caught
            // here. It propagates to the caller instead of becoming a return of 0.
            Svc = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            try
            {
                // The (string) cast in the next branch means a non-string pay type throws
                // InvalidCastException, which the bare catch turns into 0. For example, "0000"
                // takes the overload without a pay type, while "0001" is passed as "0001" to the
                // overload with one.
                if (strPaytypeId == null)
                {
                    lngResult = Svc.GetPatientBihStatistics(base.objPrincipal,
                      dtStartime, dtEndTime, out dtbResult,
                     clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                else if (((string)strPaytypeId).Equals("0000"))
                {
                    lngResult = Svc.GetPatientBihStatistics(base.objPrincipal,
                     dtStartime, dtEndTime, out dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                else
                {
                    lngResult = Svc.GetPatientBihStatistics(base.objPrincipal,
               dtStartime, dtEndTime, strPaytypeId.ToString(), out dtbResult,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                // The service's code is returned unchanged.
                return lngResult;
            }
            catch
            {
                // The bare catch discards the exception without logging it, so a 0 from this path
                // leaves no record in the text log.
                return 0;
            }
                       
        }
        #endregion

        #region 查询出院病人人数统计
        /// <summary>
        /// 查询出院病人人数统计
        /// </summary>
        /// <param name="dtStartime">查询起始时间</param>
        /// <param name="dtEndTime">查询截至时间</param>
        /// <param name="strPaytypeId">付费类别</param>
        /// <returns>查询成功与否标志(大于零成功，小于零失败)</returns>
        /// 
        public long GetPatientLeftStatistics(DateTime dtStartime, DateTime dtEndTime, object strPaytypeId, out DataTable dtbResult)
        {
            // dtbResult is nulled so the catch path can return with it assigned.
            long lngResult = 0;
            dtbResult = null;
            Inf_clsHISReportZYNoTransation_Svc Svc = null;

            // As in GetPatientBihStatistics, a factory failure here is outside the try and reaches
            // the caller.
            Svc = clsServiceProxyFactory.Create<Inf_clsHISReportZYNoTransation_Svc>();
            try
            {
                // The "0000" test below uses object.Equals with no cast. A non-string pay type
                // such as a boxed int compares unequal and falls through to the ToString branch
                // instead of throwing as it does in GetPatientBihStatistics.
                if (strPaytypeId == null)
                {
                    lngResult = Svc.GetPatientLeftStatistics(base.objPrincipal,
                      dtStartime, dtEndTime, out dtbResult,
                     clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                else if (strPaytypeId.Equals("0000"))
                {
                    lngResult = Svc.GetPatientLeftStatistics(base.objPrincipal,
                     dtStartime, dtEndTime, out dtbResult,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                else
                {
                    lngResult = Svc.GetPatientLeftStatistics(base.objPrincipal,
               dtStartime, dtEndTime, strPaytypeId.ToString(), out dtbResult,
              clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                // The service's code is returned unchanged.
                return lngResult;
            }
            catch
            {
                // Exceptions are swallowed without logging and reported only as 0.
                return 0;
            }
            
        }
        #endregion
    }
}
