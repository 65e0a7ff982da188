/*
 * Client-side wrappers that let the patient detail windows call remote middleware services. Each
 * public method creates a service proxy with clsServiceProxyFactory, forwards its arguments,
 * passes the service's out values back to the caller and returns the service's long result. Most
 * calls go to Inf_PatientDtailViewServ; the examination, lab, check-result, case-archiving and
 * editor calls use their own service interfaces. Any exception is caught and only written to the
 * text log, so the method returns 0 and its out values keep their starting value, null or an empty
 * string. Several lookups take the hjalriria ID from the global clsGlobalValueTool state instead
 * of an argument, so that state must be set before they run. The class declares no fields of its
 * own and builds a new proxy on every call, so its methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.IWcf;
using jalmeDor.Pub.Utility;
using Emr.EditorTool.Svc;
using jalmeDor.Ipd.ValueObject;
using Emr.EditorToolValueObject;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pacs.Control.Svc;
using jalmeDor.Lis.Control.Gui;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Mid.CheckValueObject;
using jalmeDor.Mid.LisValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Emr.EditorTool.PatientDetailView
{
    //调用WCF的类
    public class cls_MainDomain : clsDomainController_Base
    {
        /// <summary>
        /// 获取当前登录的病人的信息
        /// </summary>
        public long m_lngGetPatientData(string HjalririaID,string m_registerID, out DataTable dt)
        {
            // returnValue changes only when the service call returns. If the proxy cannot be
            // created or the call throws, the caller gets 0, the same value a service could return
            // for "nothing done".
            long returnValue = 0;
            // svc is declared outside the try so that the finally block can still reach it after
            // an exception.
            Inf_PatientDtailViewServ svc = null;
            // An out parameter must be assigned on every path, including the catch path, so dt is
            // set to null before the try. A caller that gets 0 back must expect dt to be null.
            dt = null;
            try
            {
                //创立中间件服务

                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Both IDs are passed on unchanged, hjalriria ID first. No null or empty check is
                // done here, so the service decides what such values mean.
                returnValue = svc.m_lngGetPatientData(HjalririaID,m_registerID, out dt);
            }
            catch (Exception objEx)
            {
                // A new logger is created for each failure. The exception is not rethrown, so the
                // caller carries on with returnValue 0 and dt null.
                clsLogText objLog = new clsLogText();
                // The log line holds only the exception message, not the arguments, so it does not
                // show which patient or hjalriria the failed call was for.
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    // Setting svc to null only clears this method's local reference. It does not
                    // change returnValue or any out value, and every later wrapper ends the same
                    // way.
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 根据流水号获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal">IPrincipal</param>
        /// <param name="Registerid">病人流水号</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <param name="p_strHjalririaID">医院id</param>
        /// <returns>数据库连接返回结果</returns>
        public long m_lngGetPatientInfoByRegisterid(IPrincipal p_objPrincipal, string Registerid, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            // p_dtbResult is null when the call fails, just as dt is in m_lngGetPatientData.
            p_dtbResult = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // The p_objPrincipal argument is not forwarded; null is sent in the principal
                // position whatever the caller passes. The hjalriria ID goes last here, not first
                // as in m_lngGetPatientData.
                returnValue = svc.m_lngGetPatientInfoByRegisterid(null, Registerid, out p_dtbResult, p_strHjalririaID);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取当前登录病人所有未出院的病人的流水号
        /// </summary>
        public long m_lngGetPatientInHjalririaRegisterIDs(string p_strRegisterID, string HjalririaID, out List<string> RegisterIDLst, out List<string> DateTime, out List<string> PatientIDLst, out List<string> Leave_DateTime)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            RegisterIDLst = null;
            // Inside this method the name DateTime refers to this out list, not to the
            // System.DateTime type.
            DateTime = null;
            PatientIDLst = null;
            // All four lists are set to null first so that each has a value if the service throws.
            // On failure the caller gets four nulls, not four empty lists, and must check each one
            // before reading it.
            Leave_DateTime = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // The register ID comes first here and the hjalriria ID second. The service fills
                // all four lists directly.
                returnValue = svc.m_lngGetPatientInHjalririaRegisterIDs(p_strRegisterID, HjalririaID, out RegisterIDLst, out DateTime, out PatientIDLst, out Leave_DateTime);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取当前登录的病人的历史病历列表
        /// </summary>
        public long m_lngGetCaseListByRegisterID(string HjalririaID, string m_registerID, out DataTable dt)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            dt = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Same order as m_lngGetPatientData: hjalriria ID first, then register ID. dt is
                // null when the call fails.
                returnValue = svc.m_lngGetCaseListByRegisterID(HjalririaID, m_registerID, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 根据病人的信息 获取病人医嘱
        /// </summary>
        /// <param name="HjalririaID">医院ID</param>
        /// <param name="m_registerID">住院登记号</param>
        /// <param name="Order"></param>
        /// <returns></returns>
        public long m_lngGetPatientOrder(string HjalririaID, string m_registerID, out clsBIHOrder[] Order, int orderIndex)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            // Order stays null if the service cannot be reached, so callers must check it before
            // reading its length or elements.
            Order = null;
            try
            {
                /* 创立中间件服务 */

                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // orderIndex is passed through unchanged. What it selects is decided by the
                // service, not by this wrapper.
                returnValue = svc.m_lngGetPatientOrder(HjalririaID, m_registerID, out Order, orderIndex);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        #region 检查

        /// <summary>
        /// Returns the examination list for one registration from the PACS query service. dt is
        /// null and the result is 0 when that service fails.
        /// </summary>
        public long m_mthCheckList(string m_registerID, string HjalririaID, out DataTable dt)
        {
            long returnValue = 0;
            Inf_clsPacsQuery svc = null;
            // dt is set before the try so the out parameter is assigned even when the proxy
            // factory throws.
            dt = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsPacsQuery>();
                // This call goes to the PACS query service, so failures are logged under
                // clsPacsQuery, not PatientDtailViewServ. The argument order here is register ID
                // first, then hjalriria ID, the reverse of most methods in this class.
                returnValue = svc.m_mthCheckList(m_registerID, HjalririaID, out dt);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsPacsQuery)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        #endregion

        #region 检验
        /// <summary>
        /// Returns the lab application records for one registration. As in the other wrappers, 0
        /// comes back when the lab service throws.
        /// </summary>
        public long m_lngQueryInHjalririaLisInfoByRegisterID(string m_registerID, string HjalririaID, out clsLisApplMainVO[] objResultArr)
        {
            long lngReturnValue = 0;
            objResultArr = null;
            // svc is typed to the lab query interface, so this method shares no proxy with the
            // patient-view calls above.
            Inf_clsQueryLisWithOutTransaction_Serv svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsQueryLisWithOutTransaction_Serv>();
                // The register ID again comes before the hjalriria ID. objResultArr stays null when
                // the lab service cannot be reached.
                lngReturnValue = svc.m_lngQueryInHjalririaLisInfoByRegisterID(m_registerID, HjalririaID, out  objResultArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsQueryLisWithOutTransaction_Serv)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngReturnValue;
        }
        #endregion
        #region 死亡证明书
        /// <summary>
        /// 检查信息
        /// </summary>
        /// <param name="p_strRegisterID">住院号</param>
        /// <param name="p_objCheckContentArr">返回值</param>
        /// <returns>数据库连接结果</returns>
        public long m_lngGetCheckContent(string p_strRegisterID, string p_strCardID, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            long returnValue = 0;
            // p_objCheckContentArr is set to null first, so a caller always gets either the
            // service's array or null.
            p_objCheckContentArr = null;
            Inf_clsCheckResultSvc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsCheckResultSvc>();
                // The overload depends on the current hjalriria. For enmHjalriria.soldedex,
                // p_strCardID is sent and the global hjalriria ID is passed twice. For every other
                // hjalriria, the card ID is not sent and the hjalriria enum is passed instead. So a
                // change to the card ID only affects results for soldedex.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.soldedex)
                    returnValue = svc.m_lngGetCheckContent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, p_strCardID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objCheckContentArr);
                else
                    returnValue = svc.m_lngGetCheckContent(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, out p_objCheckContentArr);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                // The log names clsCheckResultSvc, so failures here can be told apart from
                // failures of the other services in the text log.
                objLog.LogError("连接中间件clsCheckResultSvc)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }
        #endregion

        #region 病案归档
        /// <summary>
        /// 病案查询
        /// </summary>
        /// <param name="p_strInPatientid">住院号</param>
        /// <param name="p_strDecName">病人姓名</param>
        /// <param name="p_strInDate1">入院时间1</param>
        /// <param name="p_strInDate2">入院时间2</param>
        /// <param name="p_strOutDate1">出院时间1</param>
        /// <param name="p_strOutDate2">出院时间2</param>
        /// <param name="p_strSex">性别</param>
        /// <param name="p_strDeptName1">科室名称1</param>
        /// <param name="p_strDeptName2">科室名称2</param>
        /// <param name="p_strPatientName">病人姓名</param>
        /// <param name="p_dtbCase">返回值</param>
        /// <returns>数据库连接结果</returns>
        public long m_lngSearchPatientData(string p_strInPatientid, string p_strDecName, string p_strInDate1, string p_strInDate2, string p_strOutDate1, string p_strOutDate2, string p_strSex, string p_strDeptName1, string p_strDeptName2, string p_strPatientName, out DataTable p_dtbCase)
        {
            // The ten filter strings follow the hjalriria ID in the service call one to one.
            // Because all of them are strings, swapping two arguments would still compile, so the
            // order must match the service's parameter order exactly.
            long lngReturnValue = 0;
            p_dtbCase = null;
            // p_dtbCase is null if the search cannot reach the service.
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // The hjalriria ID always comes from the global current hjalriria, so this method
                // only searches the hjalriria that is logged in. The filter strings are passed on
                // unchanged, so the service decides what an empty or null filter means.
                lngReturnValue = svc.m_lngSearchPatientData(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strInPatientid, p_strDecName, p_strInDate1, p_strInDate2, p_strOutDate1, p_strOutDate2, p_strSex, p_strDeptName1, p_strDeptName2, p_strPatientName, out p_dtbCase);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                // This log text uses the interface name Inf_PatientDtailViewServ, while the
                // earlier methods log PatientDtailViewServ. A log search needs both forms to find
                // every patient-view failure.
                objLog.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return lngReturnValue;
        }
        #endregion
        #region 医保患者病案归档
        /// <summary>
        /// 医保检验病人主信息
        /// </summary>
        /// <param name="p_strRegisterID">住院登记号</param>
        /// <param name="p_objLibMainArr">结果集</param>
        /// <returns>返回数据库连接是否成功</returns>
        public long m_lngGetLabMainInfoByRegisterID(string p_strRegisterID, out clsLisCheckResultMainVO[] p_objLibMainArr)
        {
            long returnValue = 0;
            // p_objLibMainArr is null on failure, not an empty array.
            p_objLibMainArr = null;
            Inf_clsLisCheckResultSvc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsLisCheckResultSvc>();
                // The hjalriria sent is always the global current hjalriria, not a caller's value.
                returnValue = svc.m_lngGetLabMainInfoByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strRegisterID, out p_objLibMainArr);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                // The exception message is logged with the clsLisCheckResultSvc name, the same
                // text that m_lngGetLabItemInfo uses.
                objLog.LogError("连接中间件clsLisCheckResultSvc)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 医保检验病人子信息(只包含相应项目ID)
        /// </summary>
        /// <param name="p_strHjalririaID">医院代码</param>
        /// <param name="p_strApplyId">医嘱申请ID</param>
        /// <param name="p_objLibMSubArr">结果集</param>
        /// <returns>返回数据库连接是否成功</returns>
        public long m_lngGetLabItemInfo(string p_strHjalririaID, string p_strApplyId, out clsLisCheckResultItemsVO[] p_objLibMSubArr)
        {
            long returnValue = 0;
            // The caller gets null, not an empty array, when the lab check-result service fails.
            p_objLibMSubArr = null;
            Inf_clsLisCheckResultSvc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsLisCheckResultSvc>();
                // The call sends the global current hjalriria ID. The p_strHjalririaID argument is
                // not what reaches the service, so passing a different hjalriria here does not
                // change the result.
                returnValue = svc.m_lngGetLabItemInfo(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strApplyId, out p_objLibMSubArr);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsLisCheckResultSvc)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }
        #endregion

        /// <summary>
        /// Returns case documents for one registration, filtered by department and case type. Both
        /// filters go straight to the archiving service without any check here.
        /// </summary>
        public long m_lngGetMyCaseList(string strRegisterID, string strDeptID, string strCaseType, out DataTable p_dtbResult)
        {
            long returnValue = 0;
            p_dtbResult = null;
            Inf_clsCaseArchivingSvc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsCaseArchivingSvc>();

                // The hjalriria comes from the global current hjalriria, like the other archive
                // lookups. p_dtbResult is null when the archiving service fails.
                returnValue = svc.m_lngGetMyCaseList(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, strRegisterID, strDeptID, strCaseType, out p_dtbResult);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                // The log names clsCaseArchivingSvc, so archive failures stand apart from
                // patient-view failures.
                objLog.LogError("连接中间件clsCaseArchivingSvc)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }


        /// <summary>
        /// 获得历史病程文档列表(拥有权限的和患者在相关科室下的)
        /// </summary>
        /// <param name="strRegisterID">病人流水号</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>数据库连接返回结果</returns>
        public long m_lngGetBihHistoryByRegisterID(string strRegisterID, out DataTable p_dtbResult)
        {
            // returnValue stays 0 and p_dtbResult stays null if the history lookup throws.
            long returnValue = 0;
            p_dtbResult = null;
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // The service method called is m_lngGeBihHistroyByRegisterID. As in
                // m_lngGetMyCaseList, the hjalriria comes from the global current hjalriria and
                // null is sent in the second position.
                returnValue = svc.m_lngGeBihHistroyByRegisterID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, null, strRegisterID, out p_dtbResult);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_PatientDtailViewServ)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 根据病程和流水号获得病程
        /// </summary>
        /// <param name="p_strCaseSeqID">case_seqid</param>
        /// <param name="p_strRegisterID">病人流水号</param>
        /// <returns>病程VO</returns>
        public long lngGetCaseInfoByCaseSeqID(string p_strCaseSeqID, string p_strRegisterID, out clsCaseInfoVO p_objCaseInfoVo)
        {
            long returnValue = 0;
            p_objCaseInfoVo = null;
            Inf_clsRunModeEditorSvc svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc>();
                // This call goes to the editor service, not the patient-view service. It looks up
                // one case by case sequence ID plus register ID under the global current
                // hjalriria, and p_objCaseInfoVo is null on failure.
                returnValue = svc.m_lngGetCaseInfoByCaseSeqID(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, p_strCaseSeqID, p_strRegisterID, out p_objCaseInfoVo);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsRunModeEditorSvc)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取所有科室
        /// </summary>
        /// <param name="Dt_Dept"></param>
        /// <returns></returns>
        public long m_lngGetDeptList(string HjalririaID, out DataTable Dt_Dept)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            // Dt_Dept is null when the department lookup fails, so callers must check it before
            // reading its rows.
            Dt_Dept = null;
            try
            {
                //创立中间件服务

                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Unlike the archive lookups, this method takes the hjalriria ID from the caller.
                returnValue = svc.m_lngGetDeptList(HjalririaID, out Dt_Dept);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 获取有权限科室
        /// </summary>
        /// <returns></returns>
        public long m_lngGetPerMitLst(string HjalririaID, out DataTable Dt_PerMit)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            Dt_PerMit = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // frmApplyBorrow calls this with the global hjalriria ID and reads the
                // PERMISSIONDEPT_VCHR and deptname_vchr columns of each row, so those column names
                // are part of the contract with that window.
                returnValue = svc.m_lngGetPerMitLst(HjalririaID, out Dt_PerMit);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 添加科室权限
        /// </summary>
        /// <returns></returns>
        public long m_lngInsertPerMit(List<List<string>> Lst_Value)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // This method has no out values, so the long result is the only sign of success.
                // Lst_Value is passed as given, and an empty outer list goes to the service as it
                // is.
                returnValue = svc.m_lngInsertPerMit(Lst_Value);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 删除权限
        /// </summary>
        /// <param name="Lst_Value"></param>
        /// <param name="HjalririaID"></param>
        /// <returns></returns>
        public long m_lngDelPerMit(List<string> Lst_Value, string HjalririaID)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Lst_Value here is a flat list of strings, unlike the nested lists of
                // m_lngInsertPerMit, and the hjalriria ID is a separate argument.
                returnValue = svc.m_lngDelPerMit(Lst_Value, HjalririaID);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 增加借阅申请
        /// </summary>
        /// <param name="Lst_Value"></param>
        /// <returns></returns>
        public long m_lngInsertBorrow(List<List<string>> Lst_Value)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Each inner list is one request for one patient. frmApplyBorrow builds each list
                // as register ID, department ID, employee ID, reason and hjalriria ID, in that
                // order, so the service must read them in the same order. The window treats only a
                // result above 0 as success.
                returnValue = svc.m_lngInsertBorrow(Lst_Value);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 更新借阅状态
        /// </summary>
        /// <param name="Lst_Value"></param>
        /// <param name="HjalririaID"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public long m_lngUpdateBorrow(string Lst_Value, string HjalririaID, int status, out string Rows)
        {
            // Rows starts as an empty string, not null. On failure the caller reads "" and can
            // call string methods on it without a null check.
            Rows = "";
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Lst_Value is one string in this method, and status is sent as an int whose
                // meaning the service defines.
                returnValue = svc.m_lngUpdateBorrow(Lst_Value, HjalririaID, status, out Rows);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 更新借阅和拒绝借阅原因
        /// </summary>
        /// <param name="Lst_Value"></param>
        /// <param name="HjalririaID"></param>
        /// <param name="status"></param>
        /// <param name="refuseReason"></param>
        /// <param name="Rows"></param>
        /// <returns></returns>
        public long m_lngUpdateBorrowAndReason(string Lst_Value, string HjalririaID, int status, string refuseReason, out string Rows)
        {
            // Same as m_lngUpdateBorrow with refuseReason added. Rows is again "" rather than null
            // when the call fails.
            Rows = "";
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                returnValue = svc.m_lngUpdateBorrowAndReason(Lst_Value, HjalririaID, status, refuseReason, out Rows);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 查看借阅申请
        /// </summary>
        /// <param name="HjalririaID"></param>
        /// <param name="Dt_PerMit"></param>
        /// <returns></returns>
        public long m_lngGetBorrowtLst(string HjalririaID, out DataTable Dt_PerMit)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            Dt_PerMit = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // Returns the borrow requests for the given hjalriria with no employee filter.
                // Dt_PerMit is null on failure.
                returnValue = svc.m_lngGetBorrowtLst(HjalririaID, out Dt_PerMit);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 通过工号查询当前申请人的
        /// </summary>
        /// <param name="str_EmpID"></param>
        /// <param name="HjalririaID"></param>
        /// <param name="Dt_PerMit"></param>
        /// <returns></returns>
        public long m_lngGetApplicantBorrowtLst(string str_EmpID, string HjalririaID, out DataTable Dt_PerMit)
        {
            long returnValue = 0;
            Inf_PatientDtailViewServ svc = null;
            Dt_PerMit = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_PatientDtailViewServ>();
                // frmApplyBorrow calls this after a successful insert, with the logged-in employee
                // and the global hjalriria. A null table leaves that window's request grid
                // unchanged.
                returnValue = svc.m_lngGetApplicantBorrowtLst(str_EmpID, HjalririaID, out Dt_PerMit);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件PatientDtailViewServ)操作异常，" + objEx.Message);
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }

        #region 插入事件
        /// <summary>
        /// 插入事件
        /// </summary>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objEventInfo">事件</param>
        /// <returns>数据库连接结果</returns>
        public long m_lngInsertEventLog(string p_strHjalririaID, clsEventInfoVO p_objEventInfo)
        {
            long returnValue = 0;
            Inf_clsRunModeEditorSvc_Motify svc = null;
            try
            {
                svc = clsServiceProxyFactory.Create<Inf_clsRunModeEditorSvc_Motify>();
                // The event is sent to Inf_clsRunModeEditorSvc_Motify, but the log message names
                // Inf_clsRunModeEditorSvc. The hjalriria ID here comes from the caller, not from
                // the global value.
                returnValue = svc.m_lngInsertEventLog(p_strHjalririaID, p_objEventInfo);
            }
            catch (Exception myEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件Inf_clsRunModeEditorSvc)操作异常，" + myEx.Message.ToString());
            }
            finally
            {
                if (svc != null)
                {
                    svc = null;
                }
            }
            return returnValue;
        }
        #endregion
    }
}
