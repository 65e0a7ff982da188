/*
 * Forwards drug statistics requests to a service proxy created per call, passing a hjalriria id
 * and start and end strings through unchanged. Each method returns the service's status code and
 * hands back its table. dt_Result is set to null on entry, so it stays null if creating the proxy
 * fails.
 */
using System;

using System.Data;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// These are thin wrappers over Inf_clsSvc_DrugForSollavio. Each one shows the progress bar, calls
    /// the service, logs any exception and hides the bar.
    /// </summary>
    public class clsDrugForSOLLAVIO : clsController_Base
    {
        /// <summary>
        /// 科室药品使用比重
        /// </summary>
        /// <param name="dt_Result"></param>
        /// <returns></returns>
        public long m_lngGetDrugProportionForDept(string strHjalririaID, string strStart, string strEnd, out DataTable dt_Result)
        {
            // Stays 0 when creating the proxy or calling the service throws, since the catch only
            // logs.
            long lngRes = 0;
            dt_Result = null;
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            Inf_clsSvc_DrugForSollavio objSvc = null;
            try
            {

                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DrugForSollavio>();
                lngRes = objSvc.m_lngGetDrugProportionForDept(strHjalririaID, strStart, strEnd, out dt_Result);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_DrugForSollavio)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
                // Hiding in finally closes the progress bar whether or not the service call threw.
                ProgressBar.Hide();
            }
            return lngRes;
        }

        /// <summary>
        /// 天数最多
        /// </summary>
        /// <param name="dt_Result"></param>
        /// <returns></returns>
        public long m_lngGetUseMedBeforeN(string strHjalririaID,int Max,string strStart, string strEnd,out DataTable dt_Result)
        {
            long lngRes = 0;
            dt_Result = null;
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            Inf_clsSvc_DrugForSollavio objSvc = null;
            try
            {

                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DrugForSollavio>();
                // Max is forwarded unchanged; no range check is made here.
                lngRes = objSvc.m_lngGetUseMedBeforeN(strHjalririaID, Max, strStart, strEnd, out dt_Result);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_DrugForSollavio)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
                ProgressBar.Hide();
            }
            return lngRes;
        }

        /// <summary>
        /// 个科医生用药比重排名
        /// </summary>
        /// <param name="dt_Result"></param>
        /// <returns></returns>
        public long m_lngGetDoctorUseMedMost(string strHjalririaID, int Max,string strStart, string strEnd, out DataTable dt_Result)
        {
            long lngRes = 0;
            dt_Result = null;
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            Inf_clsSvc_DrugForSollavio objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsSvc_DrugForSollavio>();
                // Same flow as the other two methods; only the service method called differs.
                lngRes = objSvc.m_lngGetDoctorUseMedMost(strHjalririaID, Max, strStart, strEnd, out dt_Result);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件clsSvc_DrugForSollavio)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
                ProgressBar.Hide();
            }
            return lngRes;
        }
    }
}
