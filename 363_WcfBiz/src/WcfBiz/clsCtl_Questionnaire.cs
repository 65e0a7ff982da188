/*
 * Forwards questionnaire requests to the Inf_clsValrilorWebInvoking_Query middleware. The requests
 * cover patient lookup by phone, loading questions with their answer options and types, loading a
 * user's saved answers, linking a phone number to a hjalriria, saving user info, obtaining an
 * answer ID and saving answers in batch. Every method follows one pattern: create a fresh proxy
 * through clsServiceProxyFactory, pass the arguments through unchanged, and return the proxy's
 * long result code, documented as above zero for success. No state is kept between calls, and the
 * class itself imposes no call order on them. Any exception is logged through clsLogText with the
 * method name in brackets and then rethrown, so callers see failures as exceptions and get no
 * result code for them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using System.Data;
using jalmeDor;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Valrilor.WebInvoking.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;

namespace WcfBiz
{
    /// <summary>
    /// Questionnaire类
    /// </summary>
    public class clsCtl_Questionnaire
    {
        /// <summary>
        /// 获取基础患者信息
        /// </summary>
        /// <param name="strPhone">电话</param>
        /// <param name="dtResult">结果数据集</param>
        /// <param name="strHjalririaID">医院ID</param>
        /// <returns>大于0成功</returns>
        public long m_lngGetBsePatientInfo(string strPhone, out DataTable dtResult, string strHjalririaID = "")
        {
            // Stays 0 only if the proxy itself returns 0; a failed call never reaches the return
            // statement, because the catch block rethrows.
            long lngRes = 0;
            // Set to null first, so the caller's variable does not keep a table from an earlier
            // call if the proxy call throws.
            dtResult = null;

            try
            {
                // A new proxy is created on every call and nothing is kept in fields, so no method
                // here depends on another having run first.
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The hjalriria ID defaults to empty and is passed on as is. This layer checks
                // neither argument.
                lngRes = clsValrilorWebInvoking_Query.m_lngGetBsePatientInfo(strPhone, out dtResult, strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                // The bracketed method name is the only part that tells these log entries apart,
                // since every method logs the same interface name.
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngGetBsePatientInfo] 操作异常，" + ex.Message);

                // Rethrowing after logging hands the failure to the caller as well; in that case
                // no result code is returned.
                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取问卷数据
        /// </summary>
        /// <param name="intQuestionType">问题类型</param>
        /// <param name="dtQuestionaire">问题数据</param>
        /// <param name="dtQuestionAnswer">问题选项数据</param>
        /// <param name="dtQuestionType">问题类型</param>
        /// <returns>大于0成功</returns>
        public long m_lngGetQuestionInfo(int intQuestionType, out DataTable dtQuestionaire, out DataTable dtQuestionAnswer, out DataTable dtQuestionType)
        {
            long lngRes = 0;
            // All three out tables are reset to null before the call, so a caller's variables do
            // not keep data from an earlier call if the proxy throws.
            dtQuestionaire = null;
            dtQuestionAnswer = null;
            dtQuestionType = null;

            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // intQuestionType is forwarded unchanged; which values it accepts is decided by
                // the middleware, not checked here.
                lngRes = clsValrilorWebInvoking_Query.m_lngGetQuestionInfo(intQuestionType, out dtQuestionaire, out dtQuestionAnswer, out dtQuestionType);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngGetQuestionInfo] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取用户填写的问卷数据
        /// </summary>
        /// <param name="strUserID">患者ID</param>
        /// <param name="dtQuestionaire">问题数据</param>
        /// <param name="dtQuestionAnswer">问题选项数据</param>
        /// <param name="dtUseranswer">问题用户答案数据</param>
        /// <returns>大于0成功</returns>
        public long m_lngGetUserAnswerInfo(string strUserID, out DataTable dtQuestionaire, out DataTable dtQuestionAnswer, out DataTable dtUseranswer)
        {
            long lngRes = 0;
            dtQuestionaire = null;
            dtQuestionAnswer = null;
            dtUseranswer = null;

            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The questions, their options and this user's answers come back from a single
                // proxy call, so the three tables are read together.
                lngRes = clsValrilorWebInvoking_Query.m_lngGetUserAnswerInfo(strUserID, out dtQuestionaire, out dtQuestionAnswer, out dtUseranswer);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngGetUserAnswerInfo] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 患者扫描带HjalririaID的二维码，更新question数据
        /// </summary>
        /// <param name="strPhoneNum">患者电话</param>
        /// <param name="strHjalririaID">医院ID</param>
        /// <returns>大于0成功</returns>
        public long m_lngAddHjalririaQuestion(string strPhoneNum, string strHjalririaID)
        {
            long lngRes = 0;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The phone number and hjalriria ID are passed unchecked. Only the result code
                // comes back.
                lngRes = clsValrilorWebInvoking_Query.m_lngAddHjalririaQuestion(strPhoneNum, strHjalririaID);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngAddHjalririaQuestion] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 保存用户信息
        /// </summary>
        /// <param name="userInfo">微信用户信息</param>
        /// <param name="strUserID">填写问卷的用户ID</param>
        /// <returns>大于0成功</returns>
        public long m_lngSaveUserInfo(T_AI_WECHAT_USERINFO userInfo, out string strUserID)
        {
            long lngRes = 0;
            // strUserID remains null on the caller's side if the call throws; otherwise it holds
            // whatever ID the proxy supplies.
            strUserID = null;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The T_AI_WECHAT_USERINFO object is passed as given, with no null check at this
                // layer.
                lngRes = clsValrilorWebInvoking_Query.m_lngSaveUserInfo(userInfo, out strUserID);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngSaveUserInfo] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取用户答题ID
        /// </summary>
        /// <param name="strUserAnswerID">用户答题ID</param>
        /// <returns>大于0成功</returns>
        public long m_lngGetUserAnswerID(out string strUserAnswerID)
        {
            long lngRes = 0;
            // Takes no input: the answer ID is produced entirely by the middleware and handed back
            // through the out parameter.
            strUserAnswerID = null;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                lngRes = clsValrilorWebInvoking_Query.m_lngGetUserAnswerID(out strUserAnswerID);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngGetUserAnswerID] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 批量保存用户答案
        /// </summary>
        /// <param name="lstUseranswer">用户答案列表</param>
        /// <returns>大于0成功</returns>
        public long m_lngSaveAnswerBatch(List<T_AI_WECHAT_USERANSWER> lstUseranswer)
        {
            long lngRes = 0;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The whole list goes out in one proxy call; an empty or null list is not checked
                // here.
                lngRes = clsValrilorWebInvoking_Query.m_lngSaveAnswerBatch(lstUseranswer);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngSaveAnswerBatch] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }

        /// <summary>
        /// 根据患者ID，获取用户信息
        /// </summary>
        /// <param name="strPatientID">患者ID</param>
        /// <param name="userInfo">用户信息</param>
        /// <returns>大于0成功</returns>
        public long m_lngGetUserInfo(string strPatientID, out T_AI_WECHAT_USERINFO userInfo)
        {
            long lngRes = 0;
            userInfo = null;
            try
            {
                Inf_clsValrilorWebInvoking_Query clsValrilorWebInvoking_Query = clsServiceProxyFactory.Create<Inf_clsValrilorWebInvoking_Query>();
                // The lookup key here is the patient ID, whereas m_lngGetBsePatientInfo looks up
                // by phone number.
                lngRes = clsValrilorWebInvoking_Query.m_lngGetUserInfo(strPatientID, out userInfo);
            }
            catch (Exception ex)
            {
                clsLogText logHeader = new clsLogText();
                logHeader.LogError("连接中间件Inf_clsValrilorWebInvoking_Query [m_lngGetUserInfo] 操作异常，" + ex.Message);

                throw ex;
            }

            return lngRes;
        }
    }
}
