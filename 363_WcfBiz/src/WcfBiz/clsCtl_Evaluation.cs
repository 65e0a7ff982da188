/*
 * Fetches a patient's doctor evaluation list from the middleware query service. The key is the
 * phone number given to the constructor together with the patient ID passed on each call. Any
 * failure is logged and rethrown to the caller.
 */
using System;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Data;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Pub.Utility;

/// <summary>
/// 评价操作类
/// </summary>
namespace WcfBiz
{
    public class clsCtl_Evaluation
    {
        /// <summary>
        /// Set once by the constructor and sent with every evaluation query made by this instance.
        /// </summary>
        string _phone = string.Empty;
        public clsCtl_Evaluation(string p_strPhone)
        {
            _phone = p_strPhone;
        }

        /// <summary>
        /// Returns only the table. The middleware's long result is held in m_lngRes but not passed
        /// back, and a failure reaches the caller as the rethrown exception.
        /// </summary>
        public DataTable m_lngGetDoctorEvaluationList(string p_strVPatientID)
        {
            DataTable m_dtbDoctor = null;//获取医生评价返回值
            long m_lngRes = 0;

            try
            {
                Inf_clsValrilorWebInvoking_Query m_objGetWeb = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();

                m_lngRes = m_objGetWeb.m_lngGetEvaluationListNew(_phone, p_strVPatientID, out m_dtbDoctor);
            }
            catch (Exception ex)
            {
                clsLogText logText = new clsLogText();
                logText.LogError("连接中间件Inf_clsValrilorWebInvoking_Query操作异常，" + ex.Message);
                throw ex;
            }

            return m_dtbDoctor;

        }

    }
}
