/*
 * Forwards the report screens' reads and writes to five remote service interfaces and hands the
 * results back as DataTables, value-object arrays, untyped collections or plain status numbers.
 * Most lookups go to Inf_clsResultInput and most saves and updates go to
 * Inf_clsResultRequired_Svc. Inf_clsPE_GetPatientReport_Svc, Inf_clsPeTransSupported_Svc and
 * Inf_clsPE_UpdatePrintInfo_Svc serve a few report, disease and reporter calls. The class keeps no
 * fields, so calls need no set order and do not affect each other. The only shared state is the
 * global hjalriria object, which every method except the two-argument m_mthGetProperValueByItemID
 * reads at the moment it is called. m_lngGetReportByRegNo also reads a system setting first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Pe.Rpt.Gui
{
    /// <summary>
    /// Each public method wraps one call on a remote service interface. It creates a new proxy for
    /// that call, passes its arguments through unchanged and adds the current hjalriria's ID as the
    /// last argument. Any exception is caught and written to the text log, and the method then
    /// returns its starting value (0, -1 or an empty string) with its out parameters null. Callers
    /// never see an exception from the service layer, so they must check the return value and the
    /// out results.
    /// </summary>
    public class clsDcl_ResultInput : clsDomainController_Base
    {
        /// <summary>
        /// Does no setup and holds nothing, so one instance can be reused or a new one made per
        /// screen with the same effect. A change to the global hjalriria between two calls changes
        /// what the second call sends.
        /// </summary>
        public clsDcl_ResultInput()
        {
        }

        /// <summary>
        /// Sends the two date strings as they are, without parsing them, so their text format is
        /// whatever the service accepts. The overload below takes the same two strings but returns
        /// two tables. The compiler picks between them only by the number of out arguments.
        /// </summary>
        public long m_lngGetPatientInfo(string BegRegDate, string EndRegDate, out DataTable dt)
        {
            // An out parameter must be assigned on every path, the catch path included. Setting it
            // before the try is what makes dt null when the call fails.
            dt = null;
            // A caught failure returns this 0, and a service that itself returns 0 gives the same
            // number. A caller that needs to tell the two apart can only check whether dt came
            // back null.
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                // The proxy is made inside the try, so a failure to create it, for example when no
                // connection can be opened, is logged like a failed call.
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // The global hjalriria object is read inside the try block. If it is missing, the
                // exception is caught and logged the same way as a connection failure.
                lngRes = svc.m_lngGetPatientInfo(BegRegDate, EndRegDate, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                // A new log writer is made for each failure. Only ex.Message is written, not the
                // stack trace or inner exception, so the log line shows which interface failed but
                // not where.
                clsLogText objLog = new clsLogText();
                // The text inside the message names the interface that was called. A new wrapper
                // must use its own interface's name here, or the log will point to the wrong
                // service.
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                // This block is the same in every method. It only drops this method's reference to
                // the proxy.
                if (svc != null)
                {
                    svc = null;
                }
            }
            // The number is passed back exactly as the service returned it. This class gives it no
            // meaning and does not turn any value into an exception.
            return lngRes;
        }

        /// <summary>
        /// strNo and intFlag go to the service unchanged. No flag value is checked here, so an
        /// unknown flag reaches the service as is, and how it reads the number depends on the flag.
        /// </summary>
        public long m_lngGetPatientInfoByNo(string strNo, int intFlag, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // The argument order is number, flag, out table, then hjalriria ID. It must match
                // the interface exactly, because nothing here maps the arguments by name.
                lngRes = svc.m_lngGetPatientInfoByNo(strNo, intFlag, out dt,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Both tables are set to null before the call, so after a caught failure the caller gets
        /// two nulls and the return value 0, not one filled table and one empty one.
        /// </summary>
        public long m_lngGetPatientInfo(string BeginDate, string EndDate, out DataTable dtReceived, out DataTable dtNotReceive)
        {
            dtNotReceive = null;
            dtReceived = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>(); 
                // The service fills two tables in one round trip. One call keeps the received and
                // not-received rows consistent with each other for the same date range.
                lngRes = svc.m_lngGetPatientInfo(BeginDate, EndDate, out dtReceived, out dtNotReceive, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// dtDisease is passed by ref and is not reset here, so what it holds on return depends
        /// only on the service. dt and m_objVOArr are null after a caught failure. strCommName goes
        /// to the service just before the hjalriria ID.
        /// </summary>
        public long m_lngGetItemByRegNo(string strGroupCode, string RegNo, out DataTable dt, ref DataTable dtDisease,out clsPESummary_VO[] m_objVOArr,string strCommName)
        {
            dt = null;
            m_objVOArr = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // dtDisease is the caller's own variable, so the service can fill the table the
                // caller made or replace it with a new one. Callers should read it again after the
                // call rather than keep an older reference.
                lngRes = svc.m_lngGetItemByRegNo(strGroupCode, RegNo, out dt, ref dtDisease, out m_objVOArr, strCommName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The status number is the only result and nothing comes back in parameters. DoctorID is
        /// sent as given, so an empty or null ID reaches the service unchecked.
        /// </summary>
        public long m_lngAutoSave(string RegNo, string DoctorID)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                // The save goes through the Inf_clsResultRequired_Svc interface, not the lookup
                // interface, so a failure here is logged under that name.
                lngRes = svc.m_lngAutoSave(RegNo, DoctorID,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The time range is passed as DateTime values, not strings as in the date methods above,
        /// so no text format applies and the remote call carries the values as they are.
        /// </summary>
        public long m_lngGetLisResultByCard(string cardid, out DataTable dtResult, DateTime BeginTime, DateTime EndTime)
        {
            dtResult = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // The card ID comes before the out table and the time bounds after it, in the same
                // order as the parameter list. Keep this order when the interface changes.
                lngRes = svc.m_lngGetLisResultByCard(cardid, out dtResult, BeginTime, EndTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns one table for one registration number. It is null after a caught failure, so
        /// check it before reading rows.
        /// </summary>
        public long m_lngGetLisResult(string RegNo, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetLisResult(RegNo, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// ItemResultArr is an untyped ArrayList and its element types are not checked here.
        /// Whatever the caller put in is sent to the service, and a wrong element type only shows
        /// up there.
        /// </summary>
        public long m_lngUpdateLisResult(string RegNo,ArrayList ItemResultArr)
        {
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc1 = null;
            try
            {
                svc1 = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                // The update goes through svc1, the proxy made inside the try. A failure to create
                // svc1 or to run the call is caught and logged, and the method returns 0.
                lngRes = svc1.m_lngUpdateLisResult(RegNo, ItemResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc1 != null)
                {
                    svc1 = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取项目组的项目集合
        /// </summary>
        /// <param name="Regno"></param>
        /// <param name="hasGroupItem"></param>
        /// <returns></returns>
        public long m_lngGetLisGroupByRegno(string Regno, ref Hashtable hasGroupItem)
        {
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc1 = null;
            try
            {
                svc1 = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // hasGroupItem is passed by reference and never reset here. After a caught failure
                // the caller keeps the Hashtable it passed, which may be null, unless the failed
                // call had already replaced it.
                lngRes = svc1.m_lngGetLisGroupByRegno(Regno, ref hasGroupItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc1 != null)
                {
                    svc1 = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The summary and the record array go in one call, so the service matches them together. A
        /// null array or summary is forwarded unchanged, and the method returns 0 after a caught
        /// failure.
        /// </summary>
        public long m_lngAutoUpdateSummaryAndDiseas(clsPESummary_VO objSumm, clsPEDeaRecord_VO[] objDeaArr)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                lngRes = svc.m_lngAutoUpdateSummaryAndDiseas(objSumm, objDeaArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存/打印/审核
        /// </summary>
        /// <param name="RegNo"></param>
        /// <param name="ItemResult_VO"></param>
        /// <param name="objSummary"></param>
        /// <param name="strEmpid"></param>
        /// <param name="Status">2:保存/3:打印/4:审核</param>
        /// <returns></returns>
        public long m_lngSave(string RegNo, List<clsPEItemResult_VO> ItemResult_VO, clsPESummary_VO objSummary, string strEmpid, out int Status)
        {
            // -1 is outside the 2, 3 and 4 listed above. So if the call fails before assigning
            // Status, the caller gets 0 as the return value with Status still -1 and can tell that
            // no step was recorded.
            Status = -1;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                // ItemResult_VO is a typed List. The whole list, the summary and the employee ID
                // go in one request, with Status filled by the service.
                lngRes = svc.m_lngSave(RegNo, ItemResult_VO, objSummary, strEmpid, out Status,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        ///自动打印时读取非异常的报告
        /// </summary>
        /// <param name="RegNo"></param>
        /// <param name="dtPatient"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetReportData(string RegNo, out DataTable dtPatient, out DataTable dtResult,string strCommName)
        {
            dtPatient = null;
            dtResult = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // Two tables come back from one request, so the patient rows and result rows match
                // the same registration number at the same moment.
                lngRes = svc.m_lngGetReportData(RegNo, out dtPatient, out dtResult, strCommName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Takes the same shape as m_lngGetPatientInfoByNo, a number, a flag and one out table, but
        /// calls a different service method. The two cannot be swapped for each other.
        /// </summary>
        public long m_lngResultByNo(string No, int Flag, out DataTable dt)
        {
            dt = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // The flag is forwarded without checks. The meaning of each value is set by the
                // service, not here.
                lngRes = svc.m_lngResultByNo(No, Flag, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the same clsPEAudition object as m_lngAutoUpdateAudition to the same interface.
        /// Only the service method differs, so the caller decides which path a change takes.
        /// </summary>
        public long m_lngUpdateAudition(clsPEAudition p_objVO)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                // The whole value object travels in one call. Fields the caller leaves unset are
                // sent as they are and are not filled in here.
                lngRes = svc.m_lngUpdateAudition(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Differs from m_lngUpdateAudition only in the service method it calls. Arguments, error
        /// handling and the 0 returned after a caught failure are the same.
        /// </summary>
        public long m_lngAutoUpdateAudition(clsPEAudition p_objVO)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                lngRes = svc.m_lngAutoUpdateAudition(p_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The only method in the class that uses Inf_clsPE_UpdatePrintInfo_Svc, so a failure here
        /// is logged under that interface's name. It takes the same clsPEAudition type as the
        /// audition updates.
        /// </summary>
        public long m_lngUpdateReporter(clsPEAudition p_objVO)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsPE_UpdatePrintInfo_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPE_UpdatePrintInfo_Svc>();
                lngRes = svc.m_lngUpdateReporter(p_objVO,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPE_UpdatePrintInfo_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// RegDate is one date string, not a range. AllFlag comes after the out table, both here
        /// and in the service call, and is not checked here.
        /// </summary>
        public long m_lngGetPatientHaveLisItem(string RegDate, out DataTable dt, int AllFlag)
        {
            dt = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // dt stays null if the call throws before assigning it, so callers must check it
                // before binding it to a grid.
                lngRes = svc.m_lngGetPatientHaveLisItem(RegDate, out dt, AllFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same argument layout as m_lngGetPatientHaveLisItem but keyed by registration number.
        /// intSendAllFlag is passed through unchecked.
        /// </summary>
        public long m_lngGetPELisItem(string RegNo, out DataTable dt, int intSendAllFlag)
        {
            dt = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetPELisItem(RegNo, out dt, intSendAllFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sends the registration number and two untyped ArrayLists together in one request.
        /// Neither list is checked for null or element type here.
        /// </summary>
        public long m_lngUpdatePEChargeFlag(string RegNo, ArrayList objAttach, ArrayList objGroupArr)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                lngRes = svc.m_lngUpdatePEChargeFlag(RegNo, objAttach, objGroupArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据体检号或者唛头条形码取得基本的信息
        /// </summary>
        /// <param name="p_strRegNO"></param>
        /// <param name="Flag">1:体检号/2:唛头条形码</param>
        /// <returns></returns>
        public long m_lngGetIDcard(string p_strRegNO, int Flag)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetIDcard(p_strRegNO, Flag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The only input is the hjalriria ID added at the call. Both tables are null after a
        /// caught failure, together with the return value 0.
        /// </summary>
        public long m_lngGetEnterprise(out DataTable dt, out DataTable dt1)
        {
            dt = null;
            dt1 = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetEnterprise(out dt, out dt1, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断体检是否有项目已全出结果
        /// </summary>
        /// <param name="RegNo"></param>
        /// <returns></returns>
        public long lngFullReportFlag(string RegNo)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.lngFullReportFlag(RegNo, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Works only through the ref table. The caller may pass null or an existing table. After a
        /// caught failure the caller's variable keeps what it held, unless the call had already
        /// assigned it.
        /// </summary>
        public long m_lngGetResultTemplate(ref DataTable dtResult)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetResultTemplate(ref dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// p_dtItemFor is passed by reference and not cleared, so rows the caller already had may
        /// still be there after a failure. Compare the return value before trusting the table.
        /// </summary>
        public long m_lngGetFormula(string p_strGroupcode, ref DataTable p_dtItemFor)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetFormula(p_strGroupcode, ref p_dtItemFor, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Both arguments are ref and neither is reset. A caller that reuses the same ArrayList
        /// across calls gets whatever the service leaves in it, and after a caught failure the list
        /// is as it was passed.
        /// </summary>
        public long m_lngGetForinfor(ref DataTable p_dtForItem, ref ArrayList lstFormula)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetForinfor(ref p_dtForItem, ref lstFormula, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Keyed by registration number with one ref table. Unlike the out-table lookups, dt is not
        /// set to null first, so after a failure it keeps the caller's value.
        /// </summary>
        public long m_lngGetinforByRegno(string p_regno, ref DataTable dt)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetinforByRegno(p_regno, ref dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns section value objects as an array. It is null after a caught failure, so check
        /// for null before reading Length or looping.
        /// </summary>
        public long m_lngGetItemGroup(string p_strRegNo, out clsPESection_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // The array is created by the service. An empty array and a null array mean
                // different things: null means nothing was assigned, for example after a failure.
                lngRes = svc.m_lngGetItemGroup(p_strRegNo, out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// ForList is sent whole as a typed List. A null or empty list is forwarded without a check
        /// here.
        /// </summary>
        public long m_lngGetDiseaseByFormula(List<string> ForList, out clsPEDisease_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            // From here through m_lngGetTodayInfo each long method starts at -1 instead of 0. A
            // proxy that cannot connect therefore gives -1 with a null p_objVOArr, and a caller
            // testing for 0 reads that as failure too.
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetDiseaseByFormula(ForList, out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据编码取得有关描述
        /// </summary>
        /// <param name="p_strForlist"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetForcontentByCode(string p_strForlist, out System.Data.DataTable dt)
        {
            dt = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetForcontentByCode(p_strForlist, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 保存疾病记录
        /// </summary>
        /// <param name="strRegNo"></param>
        /// <param name="p_CheckList"></param>
        /// <param name="p_UnChecklist"></param>
        /// <returns></returns>
        public long m_lngSetDiseaseRecord(string strRegNo, List<clsPEDeaRecord_VO> p_CheckList, List<clsPEDeaRecord_VO> p_UnChecklist)
        {
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                // Sending both lists together lets the service apply additions and removals for
                // the same registration number in one request.
                lngRes = svc.m_lngSetDiseaseRecord(strRegNo, p_CheckList, p_UnChecklist, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 报告
        /// </summary>
        /// <param name="p_strRegNo"></param>
        /// <param name="dt1"></param>
        /// <param name="dtsummary"></param>
        /// <param name="dtPatient"></param>
        /// <returns></returns>
        public long m_lngGetReportByRegNo(string p_strRegNo, ref System.Data.DataTable dt1, ref System.Data.DataTable dtsummary, ref System.Data.DataTable dtPatient, string strCommName)
        {
            // Returns -1 after a caught failure in the service call. It does not cover the setting
            // read below.
            long lngRes = -1;
            int Sys1411 = 0;
            // The setting is read and converted before the try. If the read throws, or the value
            // is not integer text and Convert.ToInt32 throws, the exception reaches the caller, is
            // not logged and no proxy is created.
            Sys1411 = Convert.ToInt32(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1411", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
            global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc>();
                // The converted setting is passed as its own argument just ahead of the hjalriria
                // ID, so every report request carries it. Reading it somewhere else changes what
                // each request sends.
                lngRes = svc.m_lngGetReportByRegNo(p_strRegNo, ref dt1, ref dtsummary, ref dtPatient, strCommName, Sys1411, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Audition and Suggestion are ref strings that the service can overwrite. They are not
        /// cleared here, so after a caught failure they hold what the caller passed, unless the
        /// call had already assigned them.
        /// </summary>
        public long m_lngGetAudition(string strRegNo, ref string Audition, ref string Suggestion)
        {
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // Calls Inf_clsResultInput, while the overload with an out table calls
                // Inf_clsPE_GetPatientReport_Svc. The two overloads can answer from different
                // services.
                lngRes = svc.m_lngGetAudition(strRegNo, ref Audition, ref Suggestion, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// 取得疾病建议
        /// </summary>
        /// <param name="regno"></param>
        /// <param name="dtSuggestion"></param>
        /// <returns></returns>
        public long m_lngGetDeaSuggestion(string regno, out DataTable dtSuggestion)
        {
            dtSuggestion = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetDeaSuggestion(regno, out dtSuggestion, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得疾病后期
        /// </summary>
        /// <param name="p_strText"></param>
        /// <param name="p_objVOArr"></param>
        /// <returns></returns>
        public long m_lngGetDeaReport(string p_strText, out clsPEDisease_VO[] p_objVOArr)
        {
            p_objVOArr = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetDeaReport(p_strText, out p_objVOArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same name as the ref-string overload but returns one table, and goes to
        /// Inf_clsPE_GetPatientReport_Svc. Its failures are logged under that interface's name.
        /// </summary>
        public long m_lngGetAudition(string strRegno, out DataTable dtAudition)
        {
            dtAudition = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc>();
                lngRes = svc.m_lngGetAudition(strRegno, out dtAudition, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns a single value object, not an array. m_objVO is null after a caught failure or
        /// when the service assigns nothing.
        /// </summary>
        public long m_lngGetDeaByCode(string strDeacode, out clsPEDisease_VO m_objVO)
        {
            m_objVO = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetDeaByCode(strDeacode, out m_objVO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches five tables in one round trip so they all describe the same registration number
        /// at the same moment. All five are set to null first.
        /// </summary>
        public long m_lngPersonalResult(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, out DataTable dtLisResult)
        {
            dtResult = null;
            dtSummary = null;
            dtPatient = null;
            dtAudion = null;
            dtLisResult = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // All five tables are null after a caught failure, even if one would have come
                // back alone, because nothing is kept from a failed call.
                lngRes = svc.m_lngPersonalResult(RegNo, out dtResult, out dtSummary, out dtPatient, out dtAudion, out dtLisResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// GroupArr is an untyped ArrayList sent with the registration number, with no checks here.
        /// It returns -1 after a caught failure.
        /// </summary>
        public long m_lngUpdateLisGroup(string RegNo, ArrayList GroupArr)
        {
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                lngRes = svc.m_lngUpdateLisGroup(RegNo, GroupArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Takes no input apart from the hjalriria ID. The table is null with -1 after a caught
        /// failure.
        /// </summary>
        public long m_lngGetDefReport(out DataTable dt)
        {
            dt = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetDefReport(out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// strReportID goes to the service after the four out tables and before the hjalriria ID.
        /// All four tables are null after a caught failure.
        /// </summary>
        public long m_lngGetDefData(string RegNo, out DataTable dtResult, out DataTable dtSummary, out DataTable dtPatient, out DataTable dtAudion, string strReportID)
        {
            dtResult = null;
            dtSummary = null;
            dtPatient = null;
            dtAudion = null;
            long lngRes = -1; 
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // The report ID is the one argument between the out tables and the hjalriria ID.
                // Moving it in the interface means changing this call to match.
                lngRes = svc.m_lngGetDefData(RegNo, out dtResult, out dtSummary, out dtPatient, out dtAudion, strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// No date is sent, so the service alone decides what counts as today. The table is null
        /// with -1 after a caught failure.
        /// </summary>
        public long m_lngGetTodayInfo(out DataTable dtResult)
        {
            dtResult = null;
            long lngRes = -1;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetTodayInfo(out dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取阳光PE结果
        /// </summary>
        /// <param name="strRegNo"></param>
        /// <param name="dtbResutl"></param>
        /// <returns></returns>
        public long m_lngGetOuterLisResult(string strRegNo, out DataTable dtbResutl)
        {
            // From here to the end the long methods start at 0 again. In this method a caught
            // failure gives 0 and a null table.
            long lngRes = 0;
            dtbResutl = null;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetOuterLisResult(strRegNo, out dtbResutl, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据体检号取得相对应申请单号
        /// </summary>
        /// <param name="strRegNo"></param>
        /// <param name="dtbSerise"></param>
        /// <returns></returns>
        public long m_lngGetSeriesNo(string strRegNo, out DataTable dtbSerise)
        {
            long lngRes = 0;
            dtbSerise = null;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetSeriesNo(strRegNo, out dtbSerise, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 取得申请单项目
        /// </summary>
        /// <param name="strSeries"></param>
        /// <param name="dtbCheckItem"></param>
        /// <returns></returns>
        public long m_lngGetCheckItem(string strSeries, out DataTable dtbCheckItem)
        {
            long lngRes = 0;
            dtbCheckItem = null;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetCheckItem(strSeries, out dtbCheckItem, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// One of two methods that use Inf_clsPeTransSupported_Svc, the other being m_lngGetResult.
        /// Failures in either are logged under that interface's name.
        /// </summary>
        public long m_lngGetDiseaseByRegNo(string p_strRegNo, out System.Data.DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>();
                lngRes = svc.m_lngGetDiseaseByRegNo(p_strRegNo, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// The dictionary maps each string key to a string array and is sent whole, with the list
        /// of diseases and p_intSrcFlag beside it. A key whose array is null is forwarded as is.
        /// </summary>
        public long m_lngSaveDiseaseAndAutoSummary(string strRegNo, Dictionary<string, string[]> dicGroupWithDisease, List<string> lstDisease, int p_intSrcFlag)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultRequired_Svc>();
                // Diseases and the summary are sent in one request, so the service saves them
                // together.
                lngRes = svc.m_lngSaveDiseaseAndAutoSummary(strRegNo, dicGroupWithDisease, lstDisease, p_intSrcFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultRequired_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 根据基本信息读取相应体检结果信息
        /// </summary>
        /// <param name="p_strRegNo"></param>
        /// <param name="p_strUnGroupCode">非组合项目编码</param>
        /// <param name="objResultArr"></param>
        /// <returns></returns>
        public long m_lngGetResult(string p_strRegNo, string p_strUnGroupCode, out clsPEItemResult_VO[] objResultArr)
        {
            long lngRes = 0;
            objResultArr = null;
            global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPeTransSupported_Svc>();
                lngRes = svc.m_lngGetResult(p_strRegNo, p_strUnGroupCode, out objResultArr, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPeTransSupported_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病人照片信息
        /// </summary>
        /// <param name="strRegNo"></param>
        /// <param name="dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetPatientPicture(string strRegNo, out DataTable dtbResult)
        {
            long lngRes = 0;
            dtbResult = null;
            global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsPE_GetPatientReport_Svc>();
                lngRes = svc.m_lngGetPatientPicture(strRegNo, out dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPE_GetPatientReport_Svc)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// internal, so only code in the same assembly can call it. The result is a string value,
        /// not a status number.
        /// </summary>
        internal string m_mthGetProperValueByItemID(string p_strItemID, string p_strGuiValue)
        {
            string strValue = string.Empty;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // Unlike every other call in this class, no hjalriria ID is added here. The service
                // receives only the item ID and the value from the screen.
                strValue = svc.m_mthGetProperValueByItemID(p_strItemID, p_strGuiValue);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return strValue;
        }

        /// <summary>
        /// With only an item ID given, C# picks this overload. The second slot of the service call
        /// is then filled as described below.
        /// </summary>
        internal string m_mthGetProperValueByItemID(string p_strItemID)
        {
            string strValue = string.Empty;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                // This overload puts the current hjalriria ID in the same second argument that the
                // other overload fills with the screen value.
                strValue = svc.m_mthGetProperValueByItemID(p_strItemID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return strValue;
        }

        /// <summary>
        /// Sends one confirmation object through Inf_clsResultInput, unlike the other saves. A null
        /// object is forwarded unchanged, and a caught failure returns 0.
        /// </summary>
        public long m_lngConfirmInfo(clsPEConfirm_VO PEConfirm_VO)
        {
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngConfirmInfo(PEConfirm_VO, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads through the same interface that m_lngConfirmInfo writes to. No is sent as given,
        /// and dtConfirm is null with 0 after a caught failure.
        /// </summary>
        public long m_lngGetConfirmInfo(string No, out System.Data.DataTable dtConfirm)
        {
            dtConfirm = null;
            long lngRes = 0;
            global::Pe.Rpt.Svc.Inf_clsResultInput svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<global::Pe.Rpt.Svc.Inf_clsResultInput>();
                lngRes = svc.m_lngGetConfirmInfo(No, out dtConfirm, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsResultInput)操作异常，" + ex.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngRes;
        }
    }
}
