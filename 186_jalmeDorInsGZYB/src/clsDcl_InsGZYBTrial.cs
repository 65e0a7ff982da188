/*
 * Forwards three medical-insurance trial-balance queries from the client to a middleware service
 * and hands back its results. Each method creates a new service proxy through the proxy factory,
 * calls the method of the same name on it, and returns that call's long result along with the out
 * value. Any exception is caught and written to the text log with the operation name, so callers
 * get 0 as the result instead of an exception. No state is kept on the controller between calls.
 */
using System;
using jalmeDor;
using jalmeDor.Pub.Utility;


namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// 试算管理的相关逻辑处理
    /// </summary>
    public class clsDcl_InsGZYBTrial : jalmeDor.Base.Gui.clsDomainController_Base
    {
        public clsDcl_InsGZYBTrial()
            : base()
        {

        }

        /// <summary>
        /// 按挂号ID试算病人医保费用
        /// </summary>
        /// <param name="p_strRegesterID">挂号ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objYBChargeInfo">病人医保信息</param>
        /// <returns>成功T，失败F</returns>
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID, string p_strHjalririaID, out jalmeDor.Ins.ValueObject.clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            // The out value is assigned before the try so it is defined even when creating the
            // proxy throws.
            p_objYBChargeInfo = null;
            // Stays 0 when an exception is caught, because it is only replaced by the service's
            // return value.
            long lngRes = 0;
            Inf_clsYBTrialBalance_OBVEREX_Serv objMID = null;
            try
            {
                // A new proxy is made on every call; none is cached in a field.
                objMID = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBTrialBalance_OBVEREX_Serv>();
                lngRes = objMID.m_lngTrialBalanceByPatientRegID(p_strRegesterID, p_strHjalririaID, out p_objYBChargeInfo);
            }
            catch (Exception objEX)
            {
                // The error is logged rather than rethrown, with the full exception text after the
                // operation name.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsYBTrialBalance_OBVEREX_Serv.m_lngTrialBalanceByPatientRegID)操作异常，" + objEX.ToString());
            }
            finally
            {
                if (objMID != null)
                {
                    objMID = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 加强【补充医保信息】的灵活性
        /// </summary>
        public long m_lngTrialBalanceByPatientRegID(string p_strRegesterID, string p_strDeptID, string p_strHjalririaID, out jalmeDor.Ins.ValueObject.clsYBPatientChargeInfo_VO p_objYBChargeInfo)
        {
            // Same flow as the overload above; it also forwards a department ID to the service.
            p_objYBChargeInfo = null;
            long lngRes = 0;
            Inf_clsYBTrialBalance_OBVEREX_Serv objMID = null;
            try
            {
                objMID = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBTrialBalance_OBVEREX_Serv>();
                // The department ID goes to the service's four-argument overload, which is a
                // separate remote operation from the one the three-argument method calls.
                lngRes = objMID.m_lngTrialBalanceByPatientRegID(p_strRegesterID, p_strDeptID, p_strHjalririaID, out p_objYBChargeInfo);
            }
            catch (Exception objEX)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件(Inf_clsYBTrialBalance_OBVEREX_Serv.m_lngTrialBalanceByPatientRegID)操作异常，" + objEX.ToString());
            }
            finally
            {
                if (objMID != null)
                {
                    objMID = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 接口判断病人是否是医保病人
        /// </summary>
        /// <param name="p_strRegesterID">病人挂号ID</param>
        /// <param name="p_strHjalririaID">医疗机构ID</param>
        /// <param name="p_strFlag">医保病人类型：0、1、2</param>
        /// <returns>成功T，失败F</returns>
        public long m_lngJudgementISYBPatient(string p_strRegesterID, string p_strHjalririaID, out string p_strFlag)
        {
            // Null until the service sets it; the 0, 1 or 2 patient type in the summary comes only
            // from the service.
            p_strFlag = null;
            long lngRes = 0;
            Inf_clsYBTrialBalance_OBVEREX_Serv objMID = null;
            try
            {
                objMID = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsYBTrialBalance_OBVEREX_Serv>();
                lngRes = objMID.m_lngJudgementISYBPatient(p_strRegesterID, p_strHjalririaID, out p_strFlag);
            }
            catch (Exception objEX)
            {
                clsLogText objLog = new clsLogText();
                // The logged name lets this failure be told apart from trial-balance failures in
                // the same log.
                objLog.LogError("连接中间件(Inf_clsYBTrialBalance_OBVEREX_Serv.m_lngJudgementISYBPatient)操作异常，" + objEX.ToString());
            }
            finally
            {
                if (objMID != null)
                {
                    objMID = null;
                }
            }
            return lngRes;
        }
    }
}
