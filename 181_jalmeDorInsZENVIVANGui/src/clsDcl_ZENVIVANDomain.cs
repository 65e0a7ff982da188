/*
 * Forwards each request from the client side to a remote middleware service and hands the reply
 * back as a long result code, plus out tables or strings. Read-only requests go through an
 * Inf_clsSvc_ZENVIVAN_Query proxy. Writes such as registration, fee upload, settlement and report
 * upload go through an Inf_clsSvc_ZENVIVAN_Update proxy, and the fee-category and clinic methods
 * near the end use Inf_clsSunshineMedSvc. A fresh proxy is made for each call, and no proxy or
 * result is cached between calls. Most methods return -1 when proxy creation or the call throws,
 * and otherwise pass through whatever code the service returned.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// clsDcl_ZENVIVANDomain 的摘要说明。
    /// </summary>
    public class clsDcl_ZENVIVANDomain : jalmeDor.Base.Gui.clsDomainController_Base
    {
        /// <summary>
        /// Every public method here follows one pattern. It creates a middleware proxy, makes one
        /// call, and on any exception writes e.Message to the text log instead of rethrowing. The
        /// constructor holds no state. Each call reads hjalriria and login data from
        /// clsGlobalValueTool at the moment it runs, so those globals must be filled before any
        /// method is used.
        /// </summary>
        public clsDcl_ZENVIVANDomain()
        {
        }
        #region 查询
        /// <summary>
        /// 根据医保登记号、住院号取医保登记信息
        /// </summary>
        /// <returns></returns>
        public long m_lngYBRegInfoByRegisterId(string p_strRegisterID, out DataTable p_dtResult)
        {
            // The out table is set to null first because C# requires every out parameter to be
            // assigned on all paths. If the proxy cannot be created, the caller receives null, so
            // callers must check the return code before reading rows.
            p_dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            // -1 is kept only when something in the try throws, because a completed call
            // overwrites it with the service's own code. A -1 can also come from the service
            // itself, and the two cases cannot be told apart from the return value alone.
            long lngRes = -1;
            try
            {
                // A new query proxy is requested for this single call and dropped in the finally
                // block. Nothing is pooled or reused by this class.
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // Unlike most calls in this class, no hjalriria ID is sent. The lookup rests on the
                // register ID alone.
                lngRes = objSrv.m_lngYBRegInfoByRegisterId(p_strRegisterID, out p_dtResult);
            }
            catch (Exception e)
            {
                // A new logger is created for each failure. The exception is swallowed here, so
                // the caller learns of it only through the -1 return value.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngYBRegInfoByRegisterId，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    // Only the local reference is cleared; the proxy is not disposed or closed by
                    // this code.
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据住院登记号查询His住院登记信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetInpatientInfo(string p_strRegisterID, out DataTable p_dtResult)
        {
            // Like the lookup above, this takes only a register ID from the caller. Here, though,
            // the query service also receives the hjalriria ID, so the result depends on which
            // hjalriria the global object holds at the moment of the call.
            p_dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // The hjalriria ID comes from the global hjalriria object. If that object is null,
                // the NullReferenceException is raised inside the try, so it is logged and -1 is
                // returned.
                lngRes = objSrv.m_lngGetInpatientInfo(p_strRegisterID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                // Only e.Message is written, so the exception type and stack trace are not kept in
                // the text log.
                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngYBRegInfoByRegisterId，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            // The service's code is returned unchanged; this method adds no meaning of its own to
            // it.
            return lngRes;
        }

        /// <summary>
        /// 医保登记
        /// </summary>
        /// <param name="cbdname">参保地名称</param>
        /// <param name="ryks">入院科室</param>
        /// <param name="zyyy">住院医院</param>
        /// <param name="bzlx">病种类型</param>
        /// <param name="ksname">科室名称</param>
        /// <param name="dt">患者基础信息</param>
        /// <param name="regiserid"> </param>
        /// <returns></returns>
        public long m_lngSaveTheRegistration(string cbdname, string ryks, string zyyy, string bzlx,
                string ksname, DataTable dt, string regiserid)
        {
            // This method has no out values; the result code alone reports the outcome, and it is
            // -1 when anything inside the try throws.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                // Clone copies only the column schema of dt, not its rows, so dtYb starts empty
                // but with the same columns.
                DataTable dtYb = dt.Clone();
                // Only row 0 is sent. For example, a dt with 3 rows yields a dtYb with 1 row. A dt
                // with 0 rows makes Rows[0] throw before any proxy is created, and the method logs
                // it and returns -1. A null dt fails the same way at Clone.
                dtYb.ImportRow(dt.Rows[0]);
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // cbdname, ryks, zyyy, bzlx and ksname are not checked for null or empty here; the
                // service receives them as given, followed by the one-row table, regiserid and
                // finally the hjalriria ID.
                lngRes = objSrv.m_lngSaveTheRegistration(cbdname, ryks, zyyy, bzlx,
                 ksname, dtYb, regiserid, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngYBRegInfoByRegisterId，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 目录对照
        /// <summary>
        /// 获取医保各种目录和业务参数
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetYBDicInfo(string p_strType, out DataTable p_dtResult)
        {
            // On every failed path p_dtResult stays null. Callers reading catalogue rows therefore
            // need to test both the return code and the table before use.
            p_dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // p_strType chooses which catalogue or parameter set is returned. It is passed
                // through unchecked, together with the hjalriria ID.
                lngRes = objSrv.m_lngGetYBDicInfo(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetYBDicInfo，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            // When no exception occurs, the code from the service's m_lngGetYBDicInfo is returned
            // as is.
            return lngRes;
        }
        #endregion

        #region 费用上传
        /// <summary>
        /// 根据住院登记号查询费用明细
        /// </summary>
        /// <param name="p_strInaptientId"></param>
        /// <param name="p_strJYD"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngGet0701ByInpatientId(string p_strInaptientId, string p_strJYD, out DataTable p_dtResult)
        {
            // p_strInaptientId and p_strJYD come straight from the caller. An empty p_strJYD is
            // forwarded like any other value, with no default substituted.
            p_dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // p_strJYD sits between the inpatient ID and the hjalriria ID. The order must match
                // the service signature, because all three are plain strings and a swap would
                // still compile.
                lngRes = objSrv.m_lngGet0701ByInpatientId(p_strInaptientId,p_strJYD,  clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGet0701ByInpatientId，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 费用结算
        /// <summary>
        /// 算班费用明细查询
        /// </summary>
        /// <param name="KSdate"></param>
        /// <param name="JSdate"></param>
        /// <param name="sfks"></param>
        /// <param name="yblx"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long m_lngBinRenJeiSuanDan(string KSdate, string JSdate, string sfks, string yblx, out DataTable p_dtResult)
        {
            // The out table is null on failure and otherwise holds whatever table the query
            // service assigns.
            p_dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // KSdate and JSdate travel as strings, so no date parsing or range check happens
                // here; their format and order are left to the service. sfks and yblx follow them,
                // and the hjalriria ID is appended last.
                lngRes = objSrv.m_lngBinRenJeiSuanDan(KSdate, JSdate, sfks, yblx, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngBinRenJeiSuanDan，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 结算月度汇总
        /// <summary>
        /// 结算月度汇总
        /// </summary>
        /// <param name="qsrq"></param>
        /// <param name="jzrq"></param>
        /// <param name="pbType"></param>
        /// <param name="strXianZhongLeiXing"> </param>
        /// <param name="strAAE140"></param>
        /// <param name="strYZZ062"></param>
        /// <param name="strTransID"></param>
        /// <returns></returns>
        public long m_lngGetMonthSumarryByTime(string qsrq, string jzrq, string pbType, string strXianZhongLeiXing, out string strAAE140, out string strYZZ062, out string strTransID, out string strYZZ060, out string strYZZ061, out string strOldYZZ062)
        {
            // All six out strings start as empty strings rather than null. A failure before the
            // service runs, such as a proxy that cannot be created, therefore leaves every one of
            // them as an empty, non-null string.
            strAAE140 = "";
            strYZZ062 = "";
            strTransID = "";
            strYZZ060 = "";
            strYZZ061 = "";
            strOldYZZ062 = "";
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // The six out values are bound by position, so strAAE140 receives the service's
                // first out value and strOldYZZ062 its last; reordering them would compile but mix
                // up the results.
                lngRes = objSrv.m_lngGetMonthSumarryByTime(qsrq, jzrq, pbType, strXianZhongLeiXing, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out strAAE140, out strYZZ062, out strTransID, out strYZZ060, out strYZZ061, out strOldYZZ062);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetMonthSumarryByTime，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 月报结算上传
        /// </summary>
        /// <returns></returns>
        public long m_lngMonthlYreport(string jsnf, string jsyf, string qsrq, string jzrq, string jsywh,
            string xzlx, string fzr, string fkr, string tbr, string tbrq, string sbbs, string type, string strXmlYzz062, string strXmlTransid)
        {
            // This sits in the same region as the monthly summary query but goes through the
            // update proxy rather than the query proxy, and it returns only a code, with no out
            // values.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // No hjalriria ID is added to this upload, unlike the summary query above. All
                // fourteen strings are forwarded in this exact order, and none is checked here.
                lngRes = objSrv.m_lngMonthlYreport(jsnf, jsyf, qsrq, jzrq, jsywh, xzlx, fzr, fkr, tbr, tbrq, sbbs, type, strXmlYzz062, strXmlTransid);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngMonthlYreport，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 住院病人费用表月度汇总
        /// <summary>
        /// 住院病人费用表月度汇总
        /// </summary>
        /// <returns></returns>
        public long m_lngPatientChargeMonthInfo( int type, string kssj, string jssj,out DataTable dt)
        {
            // dt is the only output and stays null when the call cannot be made. kssj and jssj are
            // plain strings with no check that they form a valid period.
            dt = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // type is forwarded as an int with no range check. Unlike the other queries, no
                // hjalriria ID is sent.
                lngRes = objSrv.m_lngPatientChargeMonthInfo(type, kssj, jssj,out dt);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngPatientChargeMonthInfo，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region  取消医保登记
        /// <summary>
        /// 取消医保登记
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <returns></returns>
        public long m_lngCancelYBReg(string p_strRegisterId)
        {
            // Only the register ID comes from the caller; the result code is the only feedback
            // about whether the registration was cancelled.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // The hjalriria ID is taken from the same global object used when registering.
                // Switching hjalririas between the two calls would send a different value.
                lngRes = objSrv.m_lngCancelYBReg(p_strRegisterId,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 出院结算
        /// <summary>
        /// 医保出院结算
        /// </summary>
        /// <param name="registerid"></param>
        /// <param name="outtransid"></param>
        /// <param name="akf002"></param>
        /// <param name="akc185"></param>
        /// <param name="akc196"></param>
        /// <returns></returns>
        public long m_lngYBCYReg(string registerid, string outtransid, string akf002, string akc185, string akc196)
        {
            // akf002, akc185 and akc196 are forwarded as given, and nothing here supplies a
            // default when one of them is null or empty.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // Discharge settlement sends no hjalriria ID. The register ID, the transaction ID
                // and the three code strings make up the whole request.
                lngRes = objSrv.m_lngYBCYReg(registerid, outtransid, akf002, akc185, akc196);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取消医保出院结算
        /// </summary>
        /// <param name="registerid"></param>
        /// <param name="otransid"></param>
        /// <returns></returns>
        public long m_lngCancelYBCYReg(string registerid, string otransid)
        {
            // Both arguments pass through unchanged. This method does no lookup of the transaction
            // ID, so the caller must already hold otransid before calling it.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // Cancelling the discharge settlement needs the register ID and a transaction ID.
                // Like the settlement call, it sends no hjalriria ID.
                lngRes = objSrv.m_lngCancelYBCYReg(registerid, otransid);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 查询已对照的医保目录
        /// </summary>
        /// <param name="p_groupid"></param>
        /// <param name="p_type"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngMatchedYBDic(string p_groupid, string p_type, out DataTable dtResult)
        {
            // dtResult stays null on failure and otherwise holds whatever table the query service
            // assigns for the given group and type.
            dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // p_groupid and p_type are passed through unchecked. The hjalriria ID is appended
                // after them.
                lngRes = objSrv.m_lngMatchedYBDic(p_groupid, p_type,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngMatchedYBDic，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 费用表关账、解账
        /// <summary>
        /// 费用表关账
        /// 0：保存、结算
        /// 1：修改
        /// 2：开检查、开检验、开处方
        /// 3：屏蔽按钮
        /// 4：取消结算
        /// </summary>
        /// <param name="p_strRegisteId"></param>
        /// <param name="p_strInvono"></param>
        /// <param name="p_dtInpPayVO"></param>
        /// <returns></returns>
        public long m_lngSaveYBCharge(string p_strRegisteId, string p_strInvono,
            DataTable p_dtInpPayVO)
        {
            // This is a write, so it uses the update proxy and returns only a code; the table is
            // an input here, not an output.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // The whole p_dtInpPayVO table is passed as given, with no Clone or ImportRow step
                // as in m_lngSaveTheRegistration. p_strRegisteId and p_strInvono come before it,
                // and the hjalriria ID is last.
                lngRes = objSrv.m_lngSaveYBCharge(p_strRegisteId, p_strInvono, p_dtInpPayVO,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 费用表解帐
        /// </summary>
        /// <param name="p_strRegisteId"></param>
        /// <returns></returns>
        public long m_lngUpdateYBCharge(string p_strRegisteId)
        {
            // This is the counterpart of m_lngSaveYBCharge in the same region; it takes no invoice
            // number and no table.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // Only the register ID and the hjalriria ID are sent to reopen the fee record.
                lngRes = objSrv.m_lngUpdateYBCharge(p_strRegisteId,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断费用表是否关账
        /// </summary>
        /// <param name="p_strRegisteId"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngSelectYBCharge(string p_strRegisteId, out DataTable dt)
        {
            // dt receives the rows that the query service returns for this register ID. A null dt
            // together with a -1 code means the call did not complete.
            dt = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                lngRes = objSrv.m_lngSelectYBCharge(p_strRegisteId, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 费用表关账记录
        /// <summary>
        /// Looks up fee-record rows by inpatient ID rather than by register ID, through the query
        /// proxy, and returns them in dt together with the service's code.
        /// </summary>
        public long m_lngGetYBCharegRecordByInpatientId(string p_strInaptientId, out DataTable dt)
        {
            dt = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                lngRes = objSrv.m_lngGetYBCharegRecordByInpatientId(p_strInaptientId, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion

        #region 费用上传独立
        /// <summary>
        /// Sends a fee table for one register ID and transaction ID through the update proxy and
        /// returns the service's code. p_dtyb is forwarded directly, with no one-row copy as in
        /// m_lngSaveTheRegistration.
        /// </summary>
        public long m_lngYBSaveUploadFee(string p_strRegisterID, string p_strTransid, DataTable p_dtyb)
        {
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // The argument order differs from m_lngSaveYBCharge: here the hjalriria ID comes
                // before the fee table, while there the table comes first.
                lngRes = objSrv.m_lngYBSaveUploadFee(p_strRegisterID, p_strTransid, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_dtyb);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngCancelYBCYReg，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the register ID and transaction ID to the update service's m_lngYBCancelUploadFee
        /// and returns its code; there are no out values.
        /// </summary>
        public long m_lngYBCancelUploadFee(string p_strRegisterid, string p_strTransid)
        {
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // Withdrawal needs the same register ID and transaction ID that were sent with the
                // upload, plus the hjalriria ID.
                lngRes = objSrv.m_lngYBCancelUploadFee(p_strRegisterid, p_strTransid,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngYBCancelUploadFee，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// Queries by register ID and hjalriria ID and returns a DataTable rather than a single
        /// transaction ID string.
        /// </summary>
        public long m_lngYBCancelUploadFee_GetTransid(string p_strRegisterid, out DataTable dt)
        {
            dt = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                // Although this is only a read, the same register ID is the key used by the upload
                // and withdrawal methods above.
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                lngRes = objSrv.m_lngYBCancelUploadFee_GetTransid(p_strRegisterid,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngYBCancelUploadFee_GetTransid，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 保存日志
        /// <summary>
        /// p_strTransNo, p_strUrl and p_data are stored as given. The service call puts the
        /// employee ID and number between the transaction number and the URL, so the service's
        /// parameter order differs from this method's.
        /// </summary>
        public long m_mthSaveHttpLog(string p_strTransNo, string p_strUrl,string p_data)
        {
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // Besides the hjalriria ID, the log records the logged-in employee's ID and number,
                // so m_ObjGlobalLoginInfo must be set. If it is null, the exception is caught and
                // -1 is returned, and no log row is written.
                lngRes = objSrv.m_mthSaveHttpLog(p_strTransNo, clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID,
                    clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpNo, p_strUrl, p_data,
                clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_mthSaveHttpLog，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion
        #region 获取医保收费项目
        /// <summary>
        /// Looks up charge items by p_strYPBM through the query proxy. m_lngGetYBInsItemByItemID
        /// below has the same shape but is keyed by item ID.
        /// </summary>
        public long m_lngGetYBInsItemByYPBM(string p_strYPBM,out DataTable dtResult)
        {
            // dtResult is null whenever the proxy or call fails, so an empty lookup and a failed
            // lookup must be told apart by the return code.
            dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                lngRes = objSrv.m_lngGetYBInsItemByYPBM(p_strYPBM, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngGetYBInsItemByYPBM，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same pattern as the lookup above, but p_strItemID is sent as the key to the service's
        /// m_lngGetYBInsItemByItemID.
        /// </summary>
        public long m_lngGetYBInsItemByItemID(string p_strItemID, out DataTable dtResult)
        {
            dtResult = null;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                lngRes = objSrv.m_lngGetYBInsItemByItemID(p_strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Update.m_lngGetYBInsItemByItemID，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion 
        #region 医嘱单打下载检验结果接口

        /// <summary>
        /// 根据医嘱单号查询医保医嘱单号
        /// </summary>
        /// <returns></returns>
        public long m_lngGetYbBillNo(string p_strRecipeNo,out string p_strBillno)
        {
            // This starts as string.Empty rather than null, so a call that fails before the
            // service runs leaves an empty bill number that the caller can test without a null
            // check.
            p_strBillno = string.Empty;
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                lngRes = objSrv.m_lngGetYbBillNo(p_strRecipeNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strBillno);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件clsSvc_ZENVIVAN_Query.m_lngGetYbBillNo，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 本地化存储医保医嘱单号
        /// </summary>
        /// <param name="RecipeNo">医嘱单号</param>
        /// <param name="BillNO">医保医嘱单号</param>
        /// <returns></returns>
        public long m_lngSaveYbBillNo(String RecipeNo, String BillNO)
        {
            // RecipeNo and BillNO form the pair that m_lngGetYbBillNo later reads back by recipe
            // number. Both calls send the current hjalriria ID.
            Inf_clsSvc_ZENVIVAN_Update objSrv = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Update>();
                // RecipeNo and BillNO are stored with the hjalriria ID. Empty or null values are
                // not filtered here.
                lngRes = objSrv.m_lngSaveYbBillNo(RecipeNo, BillNO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件clsSvc_ZENVIVAN_Query.m_lngGetYbBillNo，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }

            return lngRes;
        }

        #endregion

        #region 医保 新增接口

        /// <summary>
        ///  根据医保开发的需要，增加查询医师相关信息的接口
        /// </summary>
        /// <param name="p_intUpload">type 信息类别，值：0-全部(默认),1-门诊 2-住院
        /// </param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_mthGetDoctorList(int p_intUpload,out DataTable p_dtbResult)
        {
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            long lngRes = -1;
            // p_intUpload is sent unchanged. The values 0, 1 and 2 listed in the summary are not
            // enforced here, so any int reaches the service.
            p_dtbResult = null;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // The service method is named m_lngGetDoctorList, while this wrapper is named
                // m_mthGetDoctorList.
                lngRes = objSrv.m_lngGetDoctorList(p_intUpload, 
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件clsSvc_ZENVIVAN_Query.m_lngGetYbBillNo，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 根据登记单号查询费用分类信息
        /// </summary>
        public long m_mthGetPatientChargeFeeCate(string registerId,out DataTable dtFeeDetails)
        {
            long lngRes = 0;
            // This starts as an empty DataTable rather than null, so a failure before the call
            // yields a table with zero rows.
            dtFeeDetails = new DataTable();
            Inf_clsSunshineMedSvc objsrv = null;
            try
            {
                // Calls Inf_clsSunshineMedSvc, not the ZENVIVAN query or update service used above.
                // The clinic methods below use the same service.
                objsrv = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                objsrv.m_mthGetPatientChargeFeeCate(registerId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtFeeDetails);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngGetInpatientRecordByRegisterID，" + e.Message);
            }
            finally
            {
                if (objsrv != null)
                {
                    objsrv = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 医师执业信息入库
        /// </summary>
        /// <returns></returns>
        public long m_mthSaveClinicMsg(string registerid,string clinicCode,string clinicName,string CYClinicCode, string CYClinicName)
        {
            // lngRes starts at 0 here rather than -1. A completed call replaces it with the
            // service's code, and the catch block sets -1 explicitly.
            long lngRes = 0;
            Inf_clsSunshineMedSvc objsrv = null;
            try
            {
                objsrv = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // The service method is m_logSaveClinic. The five strings go by position, and no
                // hjalriria ID is added.
                lngRes = objsrv.m_logSaveClinic(registerid, clinicCode, clinicName, CYClinicCode, CYClinicName);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_logSaveClinic，" + e.Message);
                // This line is needed because lngRes began at 0; without it, a failed save would
                // be reported as 0.
                lngRes = -1;
            }
            finally
            {
                if (objsrv != null)
                {
                    objsrv = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取医师执业信息
        /// </summary>
        public long m_logGetClinicMsg(string registerid, out DataTable dtClinic)
        {
            long lngRes = 0;
            Inf_clsSunshineMedSvc objsrv = null;
            // Starts as an empty DataTable, so if the proxy cannot be created the caller gets zero
            // rows instead of null. No hjalriria ID is sent; registerid alone selects the data.
            dtClinic = new DataTable();
            try
            {
                objsrv = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // On a completed call, the out argument replaces the empty table created above
                // with the one the service assigns.
                objsrv.m_logGetClinicMsg(registerid,out dtClinic);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_logGetClinicMsg，" + e.Message);
            }
            finally
            {
                if (objsrv != null)
                {
                    objsrv = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 更新医师执业信息
        /// </summary>
        /// <returns></returns>
        public long m_lngUpdateClinicMsg(string registerid, string clinicCode, string clinicName, string CYClinicCode, string CYClinicName)
        {
            long lngRes = 0;
            Inf_clsSunshineMedSvc objsrv = null;
            try
            {
                objsrv = clsServiceProxyFactory.Create<Inf_clsSunshineMedSvc>();
                // This calls the service's m_lngSaveClinicMsg, a different service method from the
                // m_logSaveClinic used by m_mthSaveClinicMsg, with the same five arguments in the
                // same order.
                lngRes = objsrv.m_lngSaveClinicMsg(registerid, clinicCode, clinicName, CYClinicCode, CYClinicName);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngUpdateClinicMsg，" + e.Message);
                // As in m_mthSaveClinicMsg, the -1 must be set here, or a failed update would
                // return the initial 0.
                lngRes = -1;
            }
            finally
            {
                if (objsrv != null)
                {
                    objsrv = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查询患者费用接口(自定义SQL集合)
        /// </summary>
        /// <returns></returns>
        public long m_lngPatientChargeInfo(int Type ,string RegID,out DataTable dt, out DataTable dtChargeSum)
        {
            Inf_clsSvc_ZENVIVAN_Query objSrv = null;
            // Both out tables start as null, so a failed call gives the caller null for both the
            // detail table and the sum table.
            dtChargeSum = null;
            dt = null;
            long lngRes = -1;
            try
            {
                objSrv = clsServiceProxyFactory.Create<Inf_clsSvc_ZENVIVAN_Query>();
                // Type is forwarded unchecked. RegID and the hjalriria ID select the patient, and
                // the service fills both the detail table and the sum table.
                lngRes = objSrv.m_lngPatientChargeInfo(Type, RegID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt, out dtChargeSum);
            }
            catch (Exception e)
            {
                clsLogText objLogTxt = new clsLogText();

                objLogTxt.LogError("连接中间件Inf_clsSvc_ZENVIVAN_Query.m_lngPatientChargeInfo，" + e.Message);
            }
            finally
            {
                if (objSrv != null)
                {
                    objSrv = null;
                }
            }
            return lngRes;
        }
        #endregion
    }


}
