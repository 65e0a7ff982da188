/*
 * Connects the inpatient day-end settlement report form to the middleware through several service
 * interfaces: the reckoning service, the union query service, the reckoning query service, the
 * report query service and two Obdatix interfaces. The methods fall into four groups: single-day
 * report queries keyed by an employee ID, an IsRec flag and one time string; `_Collect` variants
 * that take a list of time strings for combined reprints; Obdatix variants; and three write calls
 * that save a remark, save a CCB amount object and run the day reckoning. Nothing is kept in
 * fields between calls, so as far as this class goes the methods can be called in any order. The
 * only shared inputs are objPrincipal, inherited from the base controller, and the global
 * hjalriria setting. Each method returns the service's long result unchanged, or 0 when an
 * exception was caught.
 */
using System;
using System.Collections.Generic;
using System.Data;
using jalmeDor;
using ObjectGenerator = jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ins.ValueObject;
using Ipd.Charge.Rpt.Svc;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    /// <summary>
    /// Client-side controller for inpatient cashier day-end settlement. Every public method follows
    /// one pattern: create a new service proxy, call the matching middleware method with the
    /// current principal, and append the global hjalriria ID as the last argument. Any exception is
    /// logged and swallowed, so no method here throws to the form.
    /// </summary>
    class clsDcl_frmRptReckoningEmpUnion : clsDomainController_Base
    {
        #region     逻辑处理 
        /// <summary>
        /// 功能:获取需要结账数据
        /// 创建时间:2009-08-18
        /// </summary>
        public long m_lngRptReckoningEmp(string EmpID, bool IsRec, string m_strchargetime, string RecTime,
            out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo)
        {
            // All five outputs are cleared before the try because C# requires every out parameter
            // to be assigned on every path, including the catch path. A caller whose proxy
            // creation fails therefore receives null tables and a null RemarkInfo.
            dtCharge = null;
            dtInvoice = null;
            dtPayment = null; dtPrepayChargeNo = null;
            RemarkInfo = null;
            // lngRes is only overwritten when the service call returns. A 0 result therefore
            // cannot tell a caught exception apart from a service that itself returned 0, so
            // callers that need to know should also check the out tables for null.
            long lngRes = 0;
            Inf_clsReckoningEmpSvc clsSvc = null;
            try
            {
                // A fresh proxy is created on every call and is never stored in a field, so two
                // calls from the same form never share a proxy instance through this class.
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();
                // The hjalriria ID is read from the global setting at call time. If
                // m_OblGlobalHjalriria is null, the resulting exception is raised inside the try
                // and is handled like a service failure.
                lngRes = clsSvc.m_lngRptReckoningEmp(objPrincipal, EmpID, IsRec, m_strchargetime, RecTime,
                    out dtCharge, out dtInvoice, out dtPayment, out dtPrepayChargeNo, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // Only ex.Message is written to the log. The stack trace and any inner exception
                // are not recorded here, and the exception does not reach the caller in any form.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsReckoningEmpSvc)操作异常，" + ex.Message);
            }
            finally
            {
                // The finally block only clears the local reference. The proxy is not closed or
                // disposed anywhere in this class; the same block appears in every method below.
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            // The service's result code is passed back as is; this class gives no meaning of its
            // own to positive, zero or negative values.
            return lngRes;
        }

        /// <summary>
        /// Same parameters, outputs and failure handling as m_lngRptReckoningEmp, on the same
        /// Inf_clsReckoningEmpSvc interface; the only difference in this class is that the call
        /// goes to the service's m_lngRptReckoningEmpCP routine.
        /// </summary>
        public long m_lngRptReckoningEmpCP(string EmpID, bool IsRec, string m_strchargetime, string RecTime,
          out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo)
        {
            dtCharge = null;
            dtInvoice = null;
            dtPayment = null; dtPrepayChargeNo = null;
            RemarkInfo = null;
            long lngRes = 0;
            Inf_clsReckoningEmpSvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();
                // EmpID, m_strchargetime and RecTime are forwarded as raw strings. No format, null
                // or empty check happens in this class, so any validation of dates or IDs is left
                // to the service.
                lngRes = clsSvc.m_lngRptReckoningEmpCP(objPrincipal, EmpID, IsRec, m_strchargetime, RecTime,
                    out dtCharge, out dtInvoice, out dtPayment, out dtPrepayChargeNo, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsReckoningEmpSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:获取需要结账数据 按类别
        /// 创建时间:2013-05-15
        /// </summary>
        public long m_lngRptReckoningEmpCat(string EmpID, bool IsRec, string m_strchargetime, string dtTime, string p_strRptID,
            out DataTable p_dtChargeCat, out DataTable p_dt)
        {
            // Two tables come back, p_dtChargeCat and p_dt. Both stay null if the proxy cannot be
            // created.
            p_dtChargeCat = null;
            p_dt = null;
            long lngRes = 0;

            // The report queries from here on mostly use the union query service. The three write
            // calls further down (remark update, CCB amount save, day reckoning) use
            // Inf_clsReckoningEmpSvc instead.
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                // The service takes m_strchargetime before IsRec, the reverse of this method's own
                // parameter order. Anyone adding or reordering parameters has to keep this
                // mapping, or the arguments will land in the wrong slots.
                lngRes = clsSvc.m_lngRptReckoningEmpCat(objPrincipal, EmpID, m_strchargetime, IsRec,
                       dtTime, p_strRptID, out p_dtChargeCat, out p_dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:获取需要结账数据 按付款方式
        /// 创建时间:2013-05-15
        /// </summary>
        public long m_lngRptPayclassification(string EmpID, bool IsRec, string dtTime, string p_strRptID,
            string p_strXNHPayTypeId, out DataTable p_dtChargeCat, out DataTable p_dt, out DataTable p_dtXNHYouHui, out DataTable p_dtRecVer)
        {
            // Four outputs are reset here: the category table, the detail table, p_dtXNHYouHui and
            // p_dtRecVer. Unlike m_lngRptReckoningEmpCat, this query takes no m_strchargetime.
            p_dtChargeCat = null;
            p_dt = null;
            p_dtXNHYouHui = null;
            p_dtRecVer = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                // p_strXNHPayTypeId is passed through next to the report ID without a check, so a
                // null or empty value reaches the service unchanged.
                lngRes = clsSvc.m_lngRptPayclassification(objPrincipal, EmpID, IsRec, dtTime, p_strRptID, p_strXNHPayTypeId,
                       out p_dtChargeCat, out p_dt, out p_dtXNHYouHui,out p_dtRecVer, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:获取需要结账数据
        /// 创建时间:2013-05-15
        /// </summary>
        public long m_lngRptReckoningEmpPre(string EmpID, bool IsRec, string m_strchargetime, string RecTime,
            out DataTable dtPrepay, out DataTable dtPrepayRepNo, out string RemarkInfo)
        {
            // Returns two prepayment tables and a remark string. RemarkInfo is null, not an empty
            // string, when the failure happens before the service answers.
            dtPrepay = null;
            dtPrepayRepNo = null;
            RemarkInfo = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                // Here IsRec comes before m_strchargetime in the service call, the same order as
                // this method's own parameters, unlike the call in m_lngRptReckoningEmpCat.
                lngRes = clsSvc.m_lngRptReckoningEmpPre(objPrincipal, EmpID, IsRec, m_strchargetime, RecTime,
                    out dtPrepay,out dtPrepayRepNo, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据汇总结算批号按收费项目排序
        /// </summary>
        public long m_lngRptReckoningEmpSort(string EmpID, bool IsRec, string dtTime, out DataTable dtChargeSort)
        {
            // Only one table and the single time string dtTime are involved.
            // m_lngRptReckoningEmpSort_Collect further down takes a list of times in place of both
            // IsRec and dtTime.
            dtChargeSort = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                // IsRec and dtTime go to the service unchanged; how IsRec changes the result is
                // decided by the service, not here.
                lngRes = clsSvc.m_lngRptReckoningEmpSort(objPrincipal, EmpID, IsRec, dtTime, out dtChargeSort, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:获取住院日结日期
        /// 创建时间:2009-09-22
        /// </summary>
        public long m_lngGetDayReckoningTime(string EmpID, string BeginDate, string EndDate, int p_intType,
           out DataTable dt, enmHjalriria p_enmHjalriria)
        {
            // dt is the only output, so null is the one sign that no table came back, including
            // the case where an exception was caught.
            dt = null;
            // p_intType is an int forwarded without a range check; which values are meaningful is
            // defined by the service.
            long lngRes = 0;
            Inf_clsReckoningEmpQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpQuerySvc>();
                // The caller's p_enmHjalriria and the global hjalriria ID string are both sent, and
                // they are independent of each other.
                lngRes = clsSvc.m_lngGetDayReckoningTime(objPrincipal, EmpID, BeginDate, EndDate, p_intType, out dt, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 建行日结比对 金额
        /// </summary>
        public long m_lngGetReckingCcbunionpay(string p_strReckDate, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            // The result is a single clsYYTVO_CCBUNIONPAY value object rather than a table, and it
            // stays null unless the service hands one back.
            p_objCCBUNIONPAY = null;
            long lngRes = 0;
            Inf_clsReportQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReportQuerySvc>();
                // p_strReckDate is the only query input; no employee ID is sent for this lookup.
                // The object returned is of the same type that m_lngReckingCcbunionpay takes for
                // saving.
                lngRes = clsSvc.m_lngGetReckingCcbunionpay(objPrincipal, p_strReckDate, out p_objCCBUNIONPAY, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReportQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:保存日结耗时
        /// 创建时间:2009-09-14
        /// </summary>
        public long m_lngUpdateDayRecRemark(string EmpID, string RecDate, string RemarkInfo)
        {
            // A write call with no out parameters, so the long result is its only sign of success.
            // That result is 0 both when the service returns 0 and when an exception was caught.
            long lngRes = 0;
            Inf_clsReckoningEmpSvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();
                // RecDate and RemarkInfo are sent as given; a null RemarkInfo is not replaced with
                // an empty string before the call.
                lngRes = clsSvc.m_lngUpdateDayRecRemark(objPrincipal, EmpID, RecDate, RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:保存建行日结金额
        /// 创建时间:2009-11-24
        /// </summary>
        public long m_lngReckingCcbunionpay(clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY)
        {
            // p_objCCBUNIONPAY is forwarded without a null check. Any exception from the proxy or
            // service ends in the catch below, and the method then returns 0.
            long lngRes = 0;
            Inf_clsReckoningEmpSvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();
                lngRes = clsSvc.m_lngReckingCcbunionpay(objPrincipal, p_objCCBUNIONPAY, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 功能:保存日结耗时
        /// 创建时间:2009-09-14
        /// </summary>
        public long m_lngDayReckoningUnion(string EmpID, string RecDate, string RemarkInfo, int RecType,
            string m_strchargetime,
              enmHjalriria p_emnHjalriria)
        {
            // EmpID, RecDate, RemarkInfo, RecType and m_strchargetime go to both branches
            // unchanged; only p_emnHjalriria is treated differently between them.
            long lngRes = 0;
            Inf_clsReckoningEmpSvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc>();
                // The derive-version check decides which settlement routine runs. Under
                // enmCQSZEMR, p_emnHjalriria is not passed on, so it has no effect in that branch;
                // only the global hjalriria ID string reaches the service.
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.enmCQSZEMR))
                {
                    lngRes = clsSvc.m_lngDayReckoningUnion_obdatix(objPrincipal, EmpID, RecDate, RemarkInfo, RecType,
                        m_strchargetime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else
                {
                    lngRes = clsSvc.m_lngDayReckoningUnion(objPrincipal, EmpID, RecDate, RemarkInfo, RecType,
                        m_strchargetime, p_emnHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                // Failures in either branch, and in the derive-version check itself since it runs
                // inside the try, produce the same log text. The log line alone does not show
                // which settlement routine was attempted.
                objLogText.LogError("连接中间件(clsReckoningEmpSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 获取需要结算的发票及发票明细
        /// </summary>
        public long m_lngRptReckoningInvoic(string p_strEmpID, bool p_blIsRec, string p_strRecTime,
           out DataTable p_dtbInvoic, out string RemarkInfo)
        {
            // Outputs are invoice rows and RemarkInfo. p_strRecTime is a single time string here,
            // unlike the list taken by m_lngRptReckoningInvoic_Collect.
            p_dtbInvoic = null;
            RemarkInfo = null;
            long lngRes = 0;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningInvoic(objPrincipal, p_strEmpID, p_blIsRec, p_strRecTime, out p_dtbInvoic, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取需要结算的预交金充值及预交金充值明细
        /// </summary>
        public long m_lngRptReckoningUsePre(string p_strEmpID, bool p_blIsRec, string p_strRecTime,
           out DataTable p_dtbUsePre, out string RemarkInfo)
        {
            // Same shape as m_lngRptReckoningInvoic: one table plus a remark string, keyed by
            // employee, IsRec flag and one time string, with only the service routine differing.
            p_dtbUsePre = null;
            RemarkInfo = null;
            long lngRes = 0;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningUsePre(objPrincipal, p_strEmpID, p_blIsRec, p_strRecTime,
                    out p_dtbUsePre, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取预交金财务操作后的余额
        /// </summary>
        public long m_lngRptReckoningPrepay(string p_strEmpID, bool p_blIsRec, string p_strRecTime,
           out DataTable p_dtbPrePay, out string RemarkInfo)
        {
            // Also the same shape as the two methods above. A change to their shared call pattern
            // has to be made in each one, because nothing is factored out between them.
            p_dtbPrePay = null;
            RemarkInfo = null;
            long lngRes = 0;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningPrepay(objPrincipal, p_strEmpID, p_blIsRec, p_strRecTime,
                    out p_dtbPrePay, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打
        /// </summary>
        public long m_lngRptReckoningEmp_Collect(string EmpID, List<string> RecTime,
            out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out string RemarkInfo)
        {
            // Outputs match m_lngRptReckoningEmp, but there is no IsRec flag and no
            // m_strchargetime, and RecTime is a List<string>, so several settlement times are
            // queried in one call.
            dtCharge = null;
            dtInvoice = null;
            dtPayment = null; dtPrepayChargeNo = null;
            RemarkInfo = null;
            long lngRes = 0;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                // The list is handed to the service without a null or empty check. An empty list
                // reaches the service as is, and what it returns in that case is decided there.
                lngRes = clsSvc.m_lngRptReckoningEmp_Collect(objPrincipal, EmpID, RecTime,
                    out dtCharge, out dtInvoice, out dtPayment, out dtPrepayChargeNo, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打财务操作
        /// </summary>
        public long m_lngRptReckoningEmpPre_Collect(string EmpID, List<string> RecTime,
            out DataTable dtPrepay, out DataTable dtPrepayRepNo, out string RemarkInfo)
        {
            // List counterpart of m_lngRptReckoningEmpPre, with the same three outputs and no
            // IsRec or m_strchargetime.
            dtPrepay = null;
            dtPrepayRepNo = null;
            RemarkInfo = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningEmpPre_Collect(objPrincipal, EmpID, RecTime,
                    out dtPrepay, out dtPrepayRepNo, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打财务按类别
        /// </summary>
        public long m_lngRptReckoningEmpCat_Collect(string EmpID, List<string> dtTime, string p_strRptID,
            out DataTable p_dtChargeCat, out DataTable p_dt)
        {
            // List counterpart of m_lngRptReckoningEmpCat. Here dtTime is the list, and the IsRec
            // flag and m_strchargetime present in the single-day version are absent.
            p_dtChargeCat = null;
            p_dt = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningEmpCat_Collect(objPrincipal, EmpID, dtTime, p_strRptID, out p_dtChargeCat, out p_dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打财务按付款方式
        /// </summary>
        public long m_lngRptPayclassification_Collect(string EmpID, List<string> dtTime, string p_strRptID
            ,string p_strXNHPayTypeId, out DataTable p_dtChargeCat, out DataTable p_dt,out DataTable p_dtXNHYouHui, out DataTable p_dtRecVer)
        {
            // Keeps p_strXNHPayTypeId and all four outputs of m_lngRptPayclassification; only the
            // time argument becomes a list and IsRec is dropped.
            p_dtChargeCat = null;
            p_dt = null;
            p_dtXNHYouHui = null;
            p_dtRecVer = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptPayclassification_Collect(objPrincipal, EmpID,  dtTime, p_strRptID, p_strXNHPayTypeId,
                    out p_dtChargeCat, out p_dt, out p_dtXNHYouHui, out p_dtRecVer, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打财务按项目排序
        /// </summary>
        public long m_lngRptReckoningEmpSort_Collect(string EmpID, List<string> dtTime, out DataTable dtChargeSort)
        {
            // List counterpart of m_lngRptReckoningEmpSort, returning one sorted table for all the
            // given times.
            dtChargeSort = null;
            long lngRes = 0;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningEmpSort_Collect(objPrincipal, EmpID, dtTime, out dtChargeSort, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打获取发票
        /// </summary>
        public long m_lngRptReckoningInvoic_Collect(string p_strEmpID, List<string> p_strRecTime,
           out DataTable p_dtbInvoic, out string RemarkInfo)
        {
            // Despite its str prefix, p_strRecTime is a List<string> in this method and the two
            // that follow.
            p_dtbInvoic = null;
            RemarkInfo = null;
            long lngRes = 0;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningInvoic_Collect(objPrincipal, p_strEmpID, p_strRecTime, out p_dtbInvoic, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打获取预交金
        /// </summary>
        public long m_lngRptReckoningUsePre_Collect(string p_strEmpID, List<string> p_strRecTime,
           out DataTable p_dtbUsePre, out string RemarkInfo)
        {
            // List counterpart of m_lngRptReckoningUsePre, returning one table and a remark
            // string.
            p_dtbUsePre = null;
            RemarkInfo = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningUsePre_Collect(objPrincipal, p_strEmpID, p_strRecTime,
                    out p_dtbUsePre, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 合并补打获取预交金余额
        /// </summary>
        public long m_lngRptReckoningPrepay_Collect(string p_strEmpID, List<string> p_strRecTime,
           out DataTable p_dtbPrePay, out string RemarkInfo)
        {
            // List counterpart of m_lngRptReckoningPrepay, with the same table and remark outputs.
            p_dtbPrePay = null;
            RemarkInfo = null;
            long lngRes = 0;

            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                lngRes = clsSvc.m_lngRptReckoningPrepay_Collect(objPrincipal, p_strEmpID, p_strRecTime,
                    out p_dtbPrePay, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The service routine returns more than this method hands back. The caller gets dtCharge,
        /// dtInvoice and dtPayment plus three extra tables (p_dtbYb, p_dtbYbXnh, p_dtbCwdYb), but
        /// has no dtPrepayChargeNo and no RemarkInfo, unlike m_lngRptReckoningEmp.
        /// </summary>
        public long m_lngRptReckoningEmp_Obdatix(string EmpID, bool IsRec, string m_strchargetime, string RecTime,
            out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable p_dtbYb, out DataTable p_dtbYbXnh, out DataTable p_dtbCwdYb)
        {
            dtCharge = null;
            dtInvoice = null;
            dtPayment = null;
            p_dtbYb = null;
            p_dtbYbXnh = null;
            p_dtbCwdYb = null;
            // p_dtbCharge and RemarkInfo are locals that only receive the service's out values.
            // They are discarded when the method returns, so callers never see them.
            DataTable p_dtbCharge =null;
            string RemarkInfo="";
            long lngRes = 0;
            Inf_clsReckoningEmpSvc_Obdatix clsSvc = null;
            try
            {
                // This uses the Obdatix service interface, not Inf_clsReckoningEmpSvc.
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpSvc_Obdatix>();
                lngRes = clsSvc.m_lngRptReckoningEmp_Obdatix(objPrincipal, EmpID, IsRec, m_strchargetime, RecTime,
                    out dtCharge, out dtInvoice, out dtPayment, out p_dtbCharge, out p_dtbYb, out p_dtbYbXnh, out p_dtbCwdYb, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsReckoningEmpSvc_Obdatix)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 功能:获取需要结账数据
        /// 创建时间:2012-4-24
        /// </summary>
        public long m_lngRptReckoningEmpPre_Obdatix(string EmpID, bool IsRec, string m_strchargetime, string RecTime,
            out DataTable dtPrepay)
        {
            // Only dtPrepay reaches the caller. dtPrepayRepNo and RemarkInfo are locals filled by
            // the service and then dropped, whereas m_lngRptReckoningEmpPre returns all three.
            dtPrepay = null;
            DataTable dtPrepayRepNo = null;
            string RemarkInfo = "";
            long lngRes = 0;

            Inf_clsReckoningEmpUnionSvc_Obdatix clsSvc = null;
            try
            {
                // This uses the Obdatix union service, not the union query service used by
                // m_lngRptReckoningEmpPre.
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionSvc_Obdatix>();
                lngRes = clsSvc.m_lngRptReckoningEmpPre_Obdatix(objPrincipal, EmpID, IsRec, m_strchargetime, RecTime,
                    out dtPrepay, out dtPrepayRepNo, out RemarkInfo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpUnionQuerySvc_Obdatix)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }



        /// <summary>
        /// 功能:获取住院日结日期
        /// 创建时间:2009-09-22
        /// </summary>
        public long m_lngGetDayReckoningTime_Obdatix(string EmpID, string BeginDate, string EndDate, int p_intType,
           out DataTable dt, enmHjalriria p_enmHjalriria)
        {
            // Same parameters as m_lngGetDayReckoningTime, but calls the query service's Obdatix
            // routine. dt stays null on failure.
            dt = null;
            long lngRes = 0;
            Inf_clsReckoningEmpQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpQuerySvc>();
                // Both p_enmHjalriria and the global ID are sent here too, so the two hjalriria
                // inputs reach the Obdatix routine in the same way as the non-Obdatix one.
                lngRes = clsSvc.m_lngGetDayReckoningTime_Obdatix(objPrincipal, EmpID, BeginDate, EndDate, p_intType, out dt, p_enmHjalriria, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件clsReckoningEmpQuerySvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 按类型查询平台结算汇总（包括预交金）
        /// </summary>
        public long m_lngRptPayGetYhk(string EmpID, bool IsRec, string RecTime, string p_strRptID, out DataTable p_dtChargeCat)
        {
            long lngRes = 0;
            // p_dtChargeCat is the only output and stays null if the proxy cannot be created.
            // Clearing it after lngRes is declared makes no difference, since neither is read
            // before the try.
            p_dtChargeCat = null;
            Inf_clsReckoningEmpUnionQuerySvc clsSvc = null;
            try
            {
                clsSvc = ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsReckoningEmpUnionQuerySvc>();
                // Takes one time string RecTime and the report ID, and returns a single table.
                // m_lngRptPayclassification, which takes the same inputs plus p_strXNHPayTypeId,
                // returns four tables instead.
                lngRes = clsSvc.m_lngRptPayGetYhk(objPrincipal, EmpID, IsRec, RecTime, p_strRptID, out p_dtChargeCat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError("连接中间件(clsReckoningEmpSvc)操作异常，" + ex.Message);
            }
            finally
            {
                if (clsSvc != null)
                {
                    clsSvc = null;
                }
            }
            return lngRes;
        }

   
        #endregion
    }
}
