/*
 * Wraps the ExamineAndRemind middleware for the GUI. Each public method builds a proxy for either
 * the query interface Inf_clsInExamineAndRemindQuery or the update interface
 * Inf_clsInExamineAndRemindUpdate. It passes the caller's arguments together with the ID read from
 * clsGlobalValueTool.m_OblGlobalHjalriria, then returns the service's long code and any out data.
 * The class holds no fields of its own, and the only state its methods share is that global
 * object, which has to be populated for any call to reach the service. No method relies on another
 * having run first. Failures show up only as a log entry, a status code and default out values,
 * and those defaults differ by method: a null or empty table, an empty string, and 0 or -1.
 */
using System;
using System.Collections.Generic;
using System.Data;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;
using System.Windows.Forms;
using jalmeDor.Ins.ExamineAndRemind.ValueObject;

namespace jalmeDor.Ins.ExamineAndRemind.Gui
{
    /// <summary>
    /// 预约复诊Common调用类.
    /// </summary>
    public class clsDcl_Common : clsDomainController_Base
    {
        /// <summary>
        /// 查询YB套餐配置
        /// </summary>
        /// <param name="p_strTypes"></param>
        /// <param name="p_dtConfig"></param>
        /// <returns></returns>
        public long m_lngGetYBConfig(string p_strTypes, out DataTable p_dtConfig)
        {
            // Every method in this class follows one pattern. It creates a fresh service proxy,
            // forwards the caller's arguments plus the current hjalriria ID, and returns the
            // service's status code. Any exception is logged and swallowed, so the caller only
            // ever sees the status and out values set before the try. Here that means 0 and a null
            // table.
            p_dtConfig = null;
            // The status stays 0 when proxy creation, the hjalriria lookup or the call throws. By
            // this code alone, a failure cannot be told apart from a service call that itself
            // returns 0.
            long l = 0;
            
            // The proxy is declared outside the try so that the finally block can see it. In the
            // finally it is still null whenever Create itself threw.
            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The global hjalriria is read inside the try. If it is not set, the resulting
                // exception is caught and logged like a middleware connection error instead of
                // reaching the caller.
                l = lngQuery.m_lngGetYBConfig(p_strTypes, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtConfig);
            }
            catch (Exception e)
            {
                // A new clsLogText is made for each failure, and only e.Message is written. The
                // exception type, stack trace and any inner exception are not recorded by this
                // line.
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery操作异常，" + e.Message);
            }
            finally
            {
                // Clearing the local only drops this method's reference. No Dispose or Close is
                // called on the proxy, and the next call builds a new one.
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // After a failure this returns 0 with p_dtConfig still null, so a caller that reads
            // rows has to check the table for null, not just the status.
            return l;
        }

        /// <summary>
        /// 查询项目类型
        /// </summary>
        /// <param name="p_strType"></param>
        /// <param name="p_dtDictItems"></param>
        /// <returns></returns>
        public long m_lngGetYBDictItems(string p_strType, out DataTable p_dtDictItems)
        {
            // The table starts as null. A caller that skips the status check and reads
            // p_dtDictItems.Rows after a failed Create gets a NullReferenceException.
            p_dtDictItems = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // p_strType is forwarded as it is, with no trim, null or empty check. Which items
                // an empty or null type matches is left entirely to the service.
                l = lngQuery.m_lngGetYBDictItems(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtDictItems);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // The log text names both the query interface and this method, which lets a logged
                // failure be traced back to this call.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetYBDictItems操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Same failure contract as m_lngGetYBConfig: 0 and a null table whenever anything in
            // the try throws.
            return l;
        }

        /// <summary>
        /// 删除类型
        /// </summary>
        /// <param name="p_strType"></param>
        /// <returns></returns>
        public long m_lngDeleteYBDictory(string p_strType)
        {
            // There is no out value here, so the status is the only result the caller gets back.
            long l = 0;
            // Deletes and saves go through the update interface, a different proxy type from the
            // query methods. It is created fresh for this single call.
            Inf_clsInExamineAndRemindUpdate svcUpdate = null;
            try
            {
                svcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindUpdate>();
                // The delete is scoped by the type together with the current hjalriria ID. The
                // value returned is the service's code, or 0 if the call threw.
                l = svcUpdate.m_lngDeleteYBDictory(p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // On failure the delete is not retried. The caller only sees 0 and has to decide
                // whether to try again.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindUpdate.m_lngDeleteYBDictory操作异常，" + e.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }
            return l;
        }

        /// <summary>
        /// 项目保存
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        public long m_lngSaveDictory(DataTable dtSource)
        {
            // The status starts at 0 and changes only if the service call returns normally.
            long l = 0;
            Inf_clsInExamineAndRemindUpdate svcUpdate = null;
            try
            {
                svcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindUpdate>();
                // The whole DataTable goes to the service in a single call. This method neither
                // filters rows nor checks for null, so a null or empty table is forwarded as it
                // is.
                l = svcUpdate.m_lngSaveDictory(dtSource, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // Only the message text is logged, so the rows in dtSource that were being saved
                // do not appear in the log.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindUpdate.m_lngSaveDictory操作异常，" + e.Message);
            }
            finally
            {
                // The finally runs on success and on failure alike, and only releases the local
                // reference.
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }
            return l;
        }

        /// <summary>
        /// 保存门诊资料
        /// </summary>
        /// <param name="DataVo"></param>
        /// <param name="strPatientID"></param>
        /// <returns></returns>
        public long  m_lngSaveMZData(RequestApi3163_Data_Vo DataVo, string strPatientID)
        {
            // 0 is what the caller gets back if Create, the hjalriria read or the save call
            // throws.
            long l = 0;
            Inf_clsInExamineAndRemindUpdate svcUpdate = null;
            try
            {
                svcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindUpdate>();
                // The patient ID and the value object are forwarded unchanged, and the current
                // hjalriria ID is appended last.
                l = svcUpdate.m_lngSaveMZData(DataVo, strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                // The logger is created only inside the catch, so a successful save writes nothing
                // to the log.
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindUpdate.m_lngSaveMZData 操作异常，" + e.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }
            // The result tells the caller nothing about which fields of DataVo were stored. It is
            // only the service's code, or 0.
            return l;
        }

        /// <summary>
        /// 查询挂号信息
        /// </summary>
        /// <param name="m_strPatientID"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetRegisterInfo(string m_strPatientID, out System.Data.DataTable dtInfo)
        {
            // dtInfo stays null unless the service call assigns it.
            dtInfo = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The argument order here is patient ID, then hjalriria ID, then the out table.
                // m_lngGetRegisterInfo_zy and m_lngGetRegisterInfo_cy use the same shape, but with
                // a register ID as the key.
                l = lngQuery.m_lngGetRegisterInfo(m_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // A null dtInfo alongside a 0 status is the sign that the service was never reached.
            return l;
        }

        /// <summary>
        /// 查询门诊处方信息
        /// </summary>
        /// <param name="p_strOutpatrecipedeid"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetInsOutpatrecipedeInfo(string p_strOutpatrecipedeid, out System.Data.DataTable dtInfo)
        {
            // The out table starts as null, as in m_lngGetRecipeInfo, which takes the same recipe
            // ID in the same position.
            dtInfo = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The hjalriria ID goes first here, while m_lngGetDiagnose and most query methods
                // pass it last. Both arguments are strings, so swapping them still compiles and
                // silently queries with the keys reversed.
                l = lngQuery.m_lngGetInsOutpatrecipedeInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strOutpatrecipedeid, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // The log names m_lngGetInsOutpatrecipedeInfo, so failures here can be told apart
                // from those of m_lngGetRecipeInfo even though the two calls look alike.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetInsOutpatrecipedeInfo操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Callers should check both l and dtInfo. A status of 0 comes with a null table when
            // the call failed.
            return l;
        }

        /// <summary>
        /// 查询诊断信息
        /// </summary>
        /// <param name="p_strOutpatrecipeID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetDiagnose(string p_strOutpatrecipeID, out System.Data.DataTable p_dtbResult)
        {
            // The result table starts as null and is only set by the service.
            p_dtbResult = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Here p_strOutpatrecipeID goes first. When a call is copied from
                // m_lngGetRecipeInfo, the two string arguments have to be reordered.
                l = lngQuery.m_lngGetDiagnose(p_strOutpatrecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetDiagnose操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // A returned 0 with a null p_dtbResult means no diagnoses were fetched, whether
            // because of a connection error or a missing hjalriria.
            return l;
        }

        /// <summary>
        /// 查询医生身份证号
        /// </summary>
        /// <param name="p_strEmpID"></param>
        /// <param name="p_strIDCard"></param>
        /// <returns></returns>
        public long m_lngGetDoctorIDCard(string p_strEmpID, out string p_strIDCard)
        {
            // The default is an empty string, not null. After a failure p_strIDCard.Length is 0
            // and string members can be called on it without a null check.
            p_strIDCard = string.Empty;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Nothing checks what the service puts in p_strIDCard. Its length and format are
                // whatever the service returns.
                l = lngQuery.m_lngGetDoctorIDCard(p_strEmpID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strIDCard);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetDoctorIDCard操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // An empty p_strIDCard is ambiguous: it can mean a failed call or an employee with no
            // ID card stored. Only l helps separate the two.
            return l;
        }

        /// <summary>
        /// 查询住院信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetRegisterInfo_zy(string p_strRegisterId, out System.Data.DataTable dtInfo)
        {
            // Unlike the outpatient lookup, the out table starts as an empty DataTable. When
            // Create or the hjalriria read throws, the caller gets zero rows instead of null, for
            // example l == 0 with dtInfo.Rows.Count == 0.
            dtInfo = new DataTable();
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The register ID comes first and the hjalriria ID second, the order also used by
                // m_lngGetOrderDetail and m_lngGetRegisterInfo_cy.
                l = lngQuery.m_lngGetRegisterInfo_zy(p_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_zy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Because dtInfo is never null after a failure before the call, a caller can loop over
            // its rows directly. An empty result then looks the same as a failed one.
            return l;
        }

        /// <summary>
        /// 保存住院登记
        /// </summary>
        /// <param name="DataVo"></param>
        /// <param name="strPatientID"></param>
        /// <param name="Diagnoses"></param>
        /// <param name="DiagnosesID"></param>
        /// <returns></returns>
        public long m_lngSaveZYData(RequestApi3165_Data_Vo DataVo, string strPatientID,  string Diagnoses, string DiagnosesID)
        {
            // The status remains 0 if any step of the save throws.
            long l = 0;
            Inf_clsInExamineAndRemindUpdate svcUpdate = null;
            try
            {
                svcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindUpdate>();
                // There are five arguments in a fixed order: value object, patient ID, diagnoses
                // text, diagnoses ID, then the hjalriria ID. The three middle strings would still
                // compile if swapped, so keep them in step with the service signature.
                l = svcUpdate.m_lngSaveZYData(DataVo, strPatientID, Diagnoses, DiagnosesID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // Only e.Message is logged, so neither the patient ID nor the diagnoses sent with
                // the failed save appear in the log entry.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindUpdate.m_lngSaveZYData 操作异常，" + e.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }
            // The diagnoses strings are forwarded unchecked. An empty Diagnoses or DiagnosesID
            // reaches the service as it is.
            return l;
        }

        /// <summary>
        /// 查询医嘱明细
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderDetail(string p_strRegisterId, out DataTable p_dtbResult)
        {
            // An empty table is the default, so after a thrown exception the caller sees l == 0
            // and no rows rather than null.
            p_dtbResult = new DataTable();
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // This call is keyed by register ID, the same key m_lngGetRegisterInfo_zy and
                // m_lngGetRegisterInfo_cy take.
                l = lngQuery.m_lngGetOrderDetail(p_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetOrderDetail操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // An empty p_dtbResult with status 0 can mean either no order details or a failed
            // call.
            return l;
        }

        /// <summary>
        /// 点击按钮时调用方法，查看当前时间的处方
        /// </summary>
        /// <param name="p_tDate">yyyy-mm-dd 当前时间</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetOrderDetail_List(DateTime p_tDate, out DataTable p_dtbResult)
        {
            // The out table starts empty, so a failed call returns zero rows, not null.
            p_dtbResult = new DataTable();
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // p_tDate is passed as a full DateTime and no time part is stripped here. A value
                // such as DateTime.Now reaches the service with its hours and minutes intact.
                l = lngQuery.m_lngGetOrderDetail_List(p_tDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetOrderDetail_List操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // The caller gets the service's code, or 0 with an empty table if the call threw.
            return l;
        }

        /// <summary>
        /// 查询处方信息
        /// </summary>
        /// <param name="p_strRegisterId"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetRegisterInfo_cy(string p_strRegisterId, out DataTable dtInfo)
        {
            // Empty-table default, matching m_lngGetRegisterInfo_zy, so the caller can bind or
            // loop without a null check.
            dtInfo = new DataTable();
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The register ID comes first and the hjalriria ID second.
                l = lngQuery.m_lngGetRegisterInfo_cy(p_strRegisterId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_cy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Here too, the status is 0 both for a failed call and for any service call that
            // itself reports 0.
            return l;
        }

        /// <summary>
        /// 保存系统自动生成时间
        /// </summary>
        /// <param name="p_strTime"></param>
        /// <returns></returns>
        public long m_lngSaveAutoTime(string p_strTime)
        {
            // The only result is this status. 0 is returned when the save could not be attempted
            // or threw.
            long l = 0;
            Inf_clsInExamineAndRemindUpdate svcUpdate = null;
            try
            {
                svcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindUpdate>();
                // p_strTime is forwarded as a string with no parsing or format check, so the
                // caller chooses the format. m_lngGetAutoTime also hands back a plain string and
                // does not parse it.
                l = svcUpdate.m_lngSaveAutoTime(p_strTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindUpdate.m_lngSaveAutoTime 操作异常，" + e.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }
            // A 0 here does not confirm that the time was stored. Read it back with
            // m_lngGetAutoTime to see what the service holds.
            return l;
        }

        /// <summary>
        /// 查询自动生成时间
        /// </summary>
        /// <param name="p_strTime"></param>
        /// <returns></returns>
        public long m_lngGetAutoTime(out string p_strTime)
        {
            // The default is an empty string, so a failed read yields "" rather than null. A
            // caller that parses the value as a time has to handle the empty case first.
            p_strTime = string.Empty;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // This call takes no key besides the hjalriria, so the time read back is per
                // hjalriria.
                l = lngQuery.m_lngGetAutoTime(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strTime);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetAutoTime操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Nothing here checks that p_strTime is a valid time. That check belongs to whoever
            // consumes the string.
            return l;
        }

        /// <summary>
        /// 查询列入购入药品信息
        /// </summary>
        /// <param name="YK">药库</param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSPCG00000(string YK,DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            // In this and the following drug-query methods the status is set before the out value.
            // The order makes no difference, because neither assignment can throw.
            long l = 0;
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;           
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The arguments are the store code YK, start date, end date, the hjalriria ID and
                // the out table. The dates are passed as they are, so a start later than the end
                // is not rejected here.
                l = lngQuery.m_lngGetSPCG00000(YK, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);               
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // On failure the caller gets 0 and a null p_dtbResult, so check the table before
            // reading rows.
            return l;
        }

        /// <summary>
        /// 查询列入购入药品信息
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="YKCode">药库</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSPKC00003(int type,string YKCode, out DataTable p_dtbResult)
        {
            long l = 0;
            // Null until the service assigns it.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // type is an int forwarded without a range check. What each value selects is
                // decided by the service alone.
                l = lngQuery.m_lngGetSPKC00003(type, YKCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Returns the service's code, or 0 with a null table after an exception.
            return l;
        }

        /// <summary>
        /// 查询药房
        /// </summary>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        public long m_lngGetYF(out DataTable dtResult)
        {
            // This group of methods (m_lngGetYF, m_lngGetYK, m_lngGetCRK, m_lngGetCRKLX,
            // m_lngGetBRLX) starts the status at -1, not 0. If clsServiceProxyFactory.Create
            // throws, the caller gets l == -1 and dtResult.Rows.Count == 0.
            long l = -1;
            dtResult = new DataTable();
            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Only the hjalriria ID is passed, so the list returned depends on that global
                // value alone.
                l = lngQuery.m_lngGetYF(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_cy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // The status is -1 after an exception. A caller that treats only 0 as failure will
            // take -1 for a service result.
            return l;
        }

        /// <summary>
        /// 药库
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetYK(out DataTable dt)
        {
            // Starts at -1 with an empty table, the same failure defaults as m_lngGetYF.
            long l = -1;
            dt = new DataTable();
            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The list takes no filter other than the hjalriria ID.
                l = lngQuery.m_lngGetYK(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_cy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // -1 means the call threw before or during the service call. Any other value came from
            // the service.
            return l;
        }   

        /// <summary>
        /// 查询出入库
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetCRK(out DataTable dt)
        {
            // The same -1 and empty-table defaults as the other list lookups in this group.
            long l = -1;
            dt = new DataTable();
            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // No date or store filter is passed, so the whole list for the current hjalriria
                // comes back in one table.
                l = lngQuery.m_lngGetCRK(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_cy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // The caller gets -1 and zero rows after an exception.
            return l;
        }   
              

        /// <summary>
        /// 查询出入库类型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetCRKLX(out DataTable dt)
        {
            // Starts at -1 with an empty table. A failed call is marked by -1, not 0.
            long l = -1;
            dt = new DataTable();
            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Only the hjalriria ID keys this lookup.
                l = lngQuery.m_lngGetCRKLX(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_cy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // The table returned here is the kind of list whose values can be passed back as the
            // CRKLX argument of m_lngGetKCBG00003.
            return l;
        }  

        /// <summary>
        /// 病人类型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngGetBRLX(out DataTable dt)
        {
            // Starts at -1 with an empty table, like the other lookups that take no caller
            // argument.
            long l = -1;
            dt = new DataTable();
            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The hjalriria ID is the only argument, so the list changes only when that global
                // changes.
                l = lngQuery.m_lngGetBRLX(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterInfo_cy操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // After a failure the caller sees -1 and an empty dt.
            return l;
        }  

        /// <summary>
        /// 查询发票药品信息
        /// </summary>
        /// <param name="KF"></param>
        /// <param name="YFYK">药房或药库</param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSPPC00004(string KF,string YFYK,DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            long l = 0;
            // Null until the service sets it. This differs from the -1 lookups above, which
            // default to an empty table.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Five caller arguments come first, then the hjalriria ID, then the out table. Keep
                // this order when the service signature changes.
                l = lngQuery.m_lngGetSPPC00004(KF, YFYK, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Returns 0 with a null table after an exception.
            return l;
        }

        /// <summary>
        /// 查询采购退货药品信息
        /// </summary>
        /// <param name="YK">药库</param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetCGTH00001(string YK, DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            long l = 0;
            // Null table default, so callers have to null-check before reading rows.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The order is store, start, end, hjalriria, out table, the same shape as
                // m_lngGetSPCG00000.
                l = lngQuery.m_lngGetCGTH00001(YK, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // The caller gets the service's code, or 0 and null if anything in the try threw.
            return l;
        }

        /// <summary>
        /// 查询库存变更药品信息
        /// </summary>
        /// <param name="CRKLX">出入库类型</param>
        /// <param name="YK">药库</param>
        /// <param name="YF">药房</param>
        /// <param name="type">类型</param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetKCBG00003(string CRKLX, string YK, string YF, int type, DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            long l = 0;
            // The out table stays null unless the service fills it.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // There are six caller arguments in this order: CRKLX, YK, YF, type, start, end.
                // Three adjacent strings mean that swapping YK and YF would still compile, so
                // match the service signature exactly.
                l = lngQuery.m_lngGetKCBG00003(CRKLX, YK, YF, type, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // 0 with a null table marks a call that threw.
            return l;
        }

        /// <summary>
        /// 查询发票药品信息
        /// </summary>
        /// <param name="YF">药房</param>
        /// <param name="CF"></param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSPXS00005(string YF,string CF, DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            long l = 0;
            // Null until assigned by the service.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The pharmacy comes first, then CF, the date range and finally the hjalriria ID.
                l = lngQuery.m_lngGetSPXS00005(YF,CF, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Returns the service's code, or 0 with a null table after an exception.
            return l;
        }

        /// <summary>
        /// 查询销售退回药品信息
        /// </summary>
        /// <param name="YF">药房</param>
        /// <param name="CF"></param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetXSTH00006(string YF, string CF, DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            long l = 0;
            // Null table default, the same as m_lngGetSPXS00005.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // The argument order matches m_lngGetSPXS00005: pharmacy, CF, start, end,
                // hjalriria.
                l = lngQuery.m_lngGetXSTH00006(YF, CF, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // 0 and a null table after an exception, so check both before use.
            return l;
        }

        /// <summary>
        /// 查询启用药品信息
        /// </summary>
        /// <param name="YF">药房</param>
        /// <param name="YK">药库</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetQYXX00008(string YF, string YK, out DataTable p_dtbResult)
        {
            long l = 0;
            // Null until the service assigns the table.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // YF comes before YK. Both are strings, so their order has to match the service,
                // because the compiler cannot catch a swap.
                l = lngQuery.m_lngGetQYXX00008(YF, YK, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // The caller gets 0 and a null table if the call threw.
            return l;
        }

        /// <summary>
        /// 查询销毁药品信息
        /// </summary>
        /// <param name="YF">药房</param>
        /// <param name="p_tSDate">开始日期</param>
        /// <param name="p_tEDate">结束日期</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSPLY00009(string YF, DateTime p_tSDate, DateTime p_tEDate, out DataTable p_dtbResult)
        {
            long l = 0;
            // The out table starts null.
            p_dtbResult = null;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Only one store argument is passed here, followed by the date range and the
                // hjalriria ID.
                l = lngQuery.m_lngGetSPLY00009(YF, p_tSDate, p_tEDate, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件clsInsCommonSvc)操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Returns the service's code, or 0 with a null table after an exception.
            return l;
        }

        /// <summary>
        /// Forwards a list of series IDs for an upload-state update, together with the current
        /// hjalriria ID. Returns the service's code, or 0 if the call throws.
        /// </summary>
        public long m_lngUpdateYBUploadState(List<string> p_lstSERIESID)
        {
            // The status stays 0 if proxy creation, the hjalriria read or the update throws.
            long l = 0;
            Inf_clsInExamineAndRemindUpdate svcUpdate = null;
            try
            {
                svcUpdate = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindUpdate>();
                // The list is passed as one argument, and this method does not check it for null,
                // emptiness or duplicate IDs.
                l = svcUpdate.m_lngUpdateYBUploadState(p_lstSERIESID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindUpdate.m_lngUpdateYBUploadState 操作异常，" + e.Message);
            }
            finally
            {
                if (svcUpdate != null)
                {
                    svcUpdate = null;
                }
            }
            // A 0 here gives no count of the IDs that were updated. It is only the service's code,
            // or the failure default.
            return l;
        }

        /// <summary>
        /// 查询处方信息
        /// </summary>
        /// <param name="p_strOutpatrecipedeid"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetRecipeInfo(string p_strOutpatrecipedeid, out System.Data.DataTable dtInfo)
        {
            // The out table starts as null.
            dtInfo = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Hjalriria ID first, recipe ID second, the same order as
                // m_lngGetInsOutpatrecipedeInfo. Keep the order when editing, because the compiler
                // cannot catch a swap of two strings.
                l = lngQuery.m_lngGetRecipeInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strOutpatrecipedeid, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // The log line names m_lngGetRecipeInfo, which separates these failures from those
                // of the similar m_lngGetInsOutpatrecipedeInfo.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRecipeInfo操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // A null dtInfo with a 0 status means the service was never reached.
            return l;
        }

        /// <summary>
        /// 查询病人住院挂号信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetPatRegisterInfo(string p_strRegisterID, out DataTable dtInfo)
        {
            // Null until the service assigns it.
            dtInfo = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Hjalriria ID is the first argument and the register ID the second.
                l = lngQuery.m_lngGetPatRegisterInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // Only e.Message is written. The register ID that was being looked up is not part
                // of the log entry.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetPatRegisterInfo操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Returns the service's code, or 0 with a null table after an exception.
            return l;
        }

        /// <summary>
        /// 查询病人住院挂号信息
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_strDeptName"></param>
        /// <returns></returns>
        public long m_lngGetOutDeptInfo(string p_strRegisterID, out string p_strDeptID, out string p_strDeptName)
        {
            // Both outs start as empty strings in one chained assignment, so after a failure the
            // caller gets "" for both the department ID and the name.
            p_strDeptID = p_strDeptName = string.Empty;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Hjalriria ID first. Both department outs are filled by the service in the order
                // ID, then name.
                l = lngQuery.m_lngGetOutDeptInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_strDeptID, out p_strDeptName);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetOutDeptInfo操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // An empty department ID can mean a failed call or no department recorded. Check l to
            // tell the two apart.
            return l;
        }

        /// <summary>
        /// 查询病人手术信息（住院）
        /// </summary>
        /// <param name="p_strRegisterID"></param>
        /// <param name="dtInfo"></param>
        /// <returns></returns>
        public long m_lngGetPatOprInfo(string p_strRegisterID, out DataTable dtInfo)
        {
            // The out table starts as null.
            dtInfo = null;
            long l = 0;

            Inf_clsInExamineAndRemindQuery lngQuery = null;
            try
            {
                lngQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsInExamineAndRemindQuery>();
                // Hjalriria ID first, register ID second, as in m_lngGetPatRegisterInfo.
                l = lngQuery.m_lngGetPatOprInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out dtInfo);
            }
            catch (Exception e)
            {
                clsLogText oblLog = new clsLogText();
                // Failures are logged under m_lngGetPatOprInfo so they can be told apart from the
                // register lookup above.
                oblLog.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetPatOprInfo操作异常，" + e.Message);
            }
            finally
            {
                if (lngQuery != null)
                {
                    lngQuery = null;
                }
            }
            // Returns the service's code, or 0 with a null table when anything in the try threw.
            return l;
        }
    }
}
