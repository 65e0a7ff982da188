/*
 * Client-side wrappers that query and record insurance upload data through the mutual-recognition
 * service: LIS reports, patient, department, doctor and workstation lists, upload history, card
 * IDs, diagnoses, item relations, and saves of exam, lab and recognition details. Each method
 * builds its own proxy from clsServiceProxyFactory. Reads use Inf_clsInMutualAndRecognition and
 * saves and deletes use Inf_clsInMutualAndRecognitionUpdate. Each adds the session hjalriria ID
 * from clsGlobalValueTool and hands back the service's long code unchanged. No state is kept on
 * the instance, so the methods need no set-up and can be called in any order. Exceptions are
 * logged through clsLogText and not rethrown, and the out values are preset before each call.
 */
using System;
using System.Collections.Generic;
using jalmeDor.Base.Gui;
using jalmeDor.Ins.MutualAndRecognition.Common;
using jalmeDor.Pub.Utility;
using jalmeDor.Ins.MutualAndRecognition.ValueObject;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ins.MutualAndRecognition.Gui.DomainController
{
    /// <summary>
    /// 上传历史记录管理
    /// </summary>
    public class clsDcl_MulRecognitionRecord : clsDomainController_Base
    {
        #region 查询
        /// <summary>
        /// 查询LIS报告
        /// </summary>
        /// <param name="m_strKeyword"></param>
        /// <param name="p_strDataStart"></param>
        /// <param name="p_strDataEnd"></param>
        /// <param name="p_intUploadState"></param>
        /// <returns></returns>
        public long m_lngGetLisReport(string m_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, out DataTable p_out_dtResult)
        {
            // lngRes changes only when a service call completes. If proxy creation or the call
            // throws, the caller gets 0. Otherwise it gets whatever code the service returns, for
            // example -1 as -1 or 1 as 1.
            long lngRes = 0;
            // C# requires every out parameter to be assigned on all paths before the method
            // returns. Presetting it here meets that rule even when the try block throws before
            // the service call.
            p_out_dtResult = null;
            // The proxy variable is declared outside the try so the finally block can see it. It
            // stays null if the factory throws.
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                // A fresh proxy is created for every call and none is cached on the instance, so
                // two calls never share a connection object through this class.
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The hjalriria ID comes from the session globals, not from a parameter, so a
                // caller cannot ask for another hjalriria's reports through this method.
                lngRes = clSvc_MutualAndRecognition.m_lngGetLisReport(m_strKeyword, p_strDataStart, p_strDataEnd, p_intUploadState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                // The exception is logged and then dropped. Only the fixed text and exp.Message
                // reach LogError, so this call passes no stack trace to the log.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetLisReport操作异常，" + exp.Message);
                // The finally block runs before this return completes. The value is still the 0
                // set above, because the assignment from the service call never finished.
                return lngRes;
            }
            finally
            {
                // Setting the local to null only releases this method's reference. Nothing here
                // closes or disposes the proxy.
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            // This is the success path. The service's code passes through untouched, with no
            // mapping or range check on this side.
            return lngRes;
        }

        /// <summary>
        ///  通过单位名称获取Lis单位组合价表
        /// </summary>
        /// <param name="p_strUnitNames"></param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetLisUnitOrderdicByUnitname(List<string> p_strUnitNames, out DataTable p_out_dtResult)
        {
            // Starts at 0 for the same reason as in m_lngGetLisReport. A failed connection and a
            // service that returns 0 look the same to the caller.
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The whole list of unit names goes out in one call. This side does not check it
                // for null, empty or duplicate entries, so those cases depend on the service.
                lngRes = clSvc_MutualAndRecognition.m_lngGetLisUnitOrderdicByUnitname(p_strUnitNames, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetLisUnitOrderdicByUnitname操作异常，" + exp.Message);
                // After a logged exception the out table keeps the null preset above and the
                // return value is 0.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 保存医保上传记录 clsDcl_MulRecognitionRecord类中
        /// </summary>
        /// <param name="p_strHisID">HIS主键ID.门诊传门诊处方号，住院传医嘱号，自定义上传传自定义上传流水号</param>
        /// <param name="p_strType">类型[1门诊、2住院、3自定义上传]</param>
        /// <param name="p_intResult">上传结果状态[0上传中、1上传成功、-1上传失败]</param>
        /// <param name="p_strResponse">医保返回数据</param>
        /// <returns>数据标志</returns>
        internal long m_lngSaveUploadHis(string p_strHisID, string p_strType, int p_intResult, string p_strResponse)
        {
            long lngRes = 0;

            // Writes use the update interface rather than the query interface that the read
            // methods in this class use.
            Inf_clsInMutualAndRecognitionUpdate clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                // Besides the three caller values, the employee ID and last name come from the
                // session globals. The saved record therefore names whoever is logged in, and the
                // caller cannot set the operator.
                lngRes = clSvc_MutualAndRecognition.m_lngSaveUploadHis(
                    p_strHisID,
                    p_strType,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR,
                    clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR,
                    p_intResult,
                    p_strResponse
                    );

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngSaveUploadHis操作异常，" + exp.Message);
                // A 0 here does not tell the caller whether the exception came from creating the
                // proxy or from the save call itself.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            // On success the service's code is returned as is. The result status sent in
            // p_intResult does not affect this return value.
            return lngRes;
        }

        /// <summary>
        /// This dispatches on the runtime type of result. An exam response (ResponseWithJCDetails)
        /// saves its JCJL, and a lab response (ResponseWithJYDetails) saves its JYJL. Any other
        /// object, null included, makes no call and returns 0. lxValue is passed through unchanged
        /// with the session hjalriria ID.
        /// </summary>
        internal long m_lngSaveDetailInfo(object result, string lxValue)
        {
            // Stays 0 unless one of the two type branches runs and its service call completes.
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionUpdate clSvc_MutualAndRecognition = null;
            try
            {
                // The type tests run in order. For example, a ResponseWithJYDetails fails this
                // test, falls to the else-if and calls m_lngSaveJYInspection with its JYJL.
                if (result is ResponseWithJCDetails)
                {
                    // The cast cannot fail because the is test above has already matched.
                    ResponseWithJCDetails response = (ResponseWithJCDetails)result;
                    // The proxy is created only inside a matching branch. For an unmatched result
                    // no proxy exists, and the finally block sees null.
                    clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                    // Only the JCJL member of the response is sent. The rest of the response
                    // object stays on this side.
                    lngRes = clSvc_MutualAndRecognition.m_lngSaveJCInspection(response.JCJL, lxValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                else if (result is ResponseWithJYDetails)
                {
                    ResponseWithJYDetails response = (ResponseWithJYDetails)result;
                    clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                    // Only JYJL leaves this side, together with lxValue and the session hjalriria
                    // ID.
                    lngRes = clSvc_MutualAndRecognition.m_lngSaveJYInspection(response.JYJL, lxValue, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngSaveMZInspection操作异常，" + exp.Message);
                // An exception in either branch ends here with 0, so the caller cannot tell which
                // kind of detail save failed.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 删除医保上传记录 clsDcl_MulRecognitionRecord类中
        /// </summary>
        /// <param name="p_strHisID">HIS主键ID.门诊传门诊处方号，住院传医嘱号，自定义上传传自定义上传流水号</param>
        /// <param name="p_strType">类型[1门诊、2住院、3自定义上传]</param>
        /// <returns>数据标志</returns>
        internal long m_lngDeleteUploadHis(string p_strHisID, string p_strType)
        {
            // The record is found by HIS ID, type and session hjalriria only. Unlike the save, no
            // employee is sent, so this call does not pass on who made the deletion.
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionUpdate clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                // Three keys go to the service, and the service decides what counts as a match.
                // The return code is passed back unchanged.
                lngRes = clSvc_MutualAndRecognition.m_lngDeleteUploadHis(
                    p_strHisID,
                    p_strType,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngDeleteUploadHis操作异常，" + exp.Message);
                // A 0 from here does not show whether anything was deleted before the exception.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 门诊病人查询
        /// </summary>
        /// <param name="p_strKeyword">关键字</param>
        /// <param name="p_strDataStart">开始日期</param>
        /// <param name="p_strDataEnd">结束日期</param>
        /// <param name="p_intUploadState">医保上传状态 0全部 1成功 2失败 3未上传</param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetPatient(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, out DataTable p_out_dtResult)
        {
            // Same return convention as the other query methods: 0 on a logged exception,
            // otherwise the service's code.
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The keyword, the two date strings and the upload-state code are passed as given.
                // The dates are strings and are neither parsed nor checked here, so their format
                // must already suit the service.
                lngRes = clSvc_MutualAndRecognition.m_lngGetPatient(p_strKeyword, p_strDataStart, p_strDataEnd, p_intUploadState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetPatient操作异常，" + exp.Message);
                // On failure the caller gets 0 and a null table. A screen that binds the table
                // directly must handle null.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 医生开方科室查询
        /// </summary>
        /// <param name="p_strKeyword">关键字</param>
        /// <param name="p_strDataStart">开始日期</param>
        /// <param name="p_strDataEnd">结束日期</param>
        /// <param name="p_intUploadState">医保上传状态 0全部 1成功 2失败 3未上传</param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetDeptList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, out DataTable p_out_dtResult)
        {
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Takes the same five filters as m_lngGetPatient, m_lngGetEmpList and
                // m_lngGetWorkstationPerDayList, so one set of screen inputs can drive all four
                // lists.
                lngRes = clSvc_MutualAndRecognition.m_lngGetDeptList(p_strKeyword, p_strDataStart, p_strDataEnd, p_intUploadState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetDeptList操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 医生开方查询
        /// </summary>
        /// <param name="p_strKeyword">关键字</param>
        /// <param name="p_strDataStart">开始日期</param>
        /// <param name="p_strDataEnd">结束日期</param>
        /// <param name="p_intUploadState">医保上传状态 0全部 1成功 2失败 3未上传</param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetEmpList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, out DataTable p_out_dtResult)
        {
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Filters are forwarded unchanged. Range and state checks, if any, belong to the
                // service.
                lngRes = clSvc_MutualAndRecognition.m_lngGetEmpList(p_strKeyword, p_strDataStart, p_strDataEnd, p_intUploadState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetEmpList操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }

        /// <summary>
        /// 工作站查询
        /// </summary>
        /// <param name="p_strKeyword">关键字</param>
        /// <param name="p_strDataStart">开始日期</param>
        /// <param name="p_strDataEnd">结束日期</param>
        /// <param name="p_intUploadState">医保上传状态 0全部 1成功 2失败 3未上传</param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetWorkstationPerDayList(string p_strKeyword, string p_strDataStart, string p_strDataEnd, int p_intUploadState, out DataTable p_out_dtResult)
        {
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Same call shape as the other list queries, with the session hjalriria ID added
                // after the upload-state code.
                lngRes = clSvc_MutualAndRecognition.m_lngGetWorkstationPerDayList(p_strKeyword, p_strDataStart, p_strDataEnd, p_intUploadState, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetEmpList操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取医保上传记录
        /// </summary>
        /// <param name="p_strHisID">HIS主键ID.门诊传门诊处方号，住院传医嘱号，自定义上传传自定义上传流水号</param>
        /// <param name="p_strType">类型[1门诊、2住院、3自定义上传]</param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetUploadHis(string p_strHisID, string p_strType, out DataTable p_out_dtResult)
        {
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Read counterpart of m_lngSaveUploadHis and m_lngDeleteUploadHis. It uses the
                // same HIS ID and type pair, scoped to the session hjalriria.
                lngRes = clSvc_MutualAndRecognition.m_lngGetUploadHis(p_strHisID, p_strType, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetUploadHis操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取lis单位组合基础信息
        /// </summary>
        /// <param name="p_strAppID"></param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetLisAppUnitInfo(string p_strAppID, out DataTable p_out_dtResult)
        {
            // Only the application ID and the session hjalriria reach the service. For the check
            // items of one unit within it, use m_lngGetLisAppUnitCheckItems.
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;

            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The table is returned exactly as the service built it. Its columns are not
                // checked here.
                lngRes = clSvc_MutualAndRecognition.m_lngGetLisAppUnitInfo(p_strAppID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngGetLisAppUnitInfo操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 保存门诊检查检验上传 clsDcl_MulRecognitionRecord类中
        /// </summary>
        /// <param name="p_objPatient">病人信息</param>
        /// <param name="dATA">检查检验明细</param>
        /// <returns>数据标志</returns>
        internal long m_lngSaveMZInspection(
            clsPatientMZBaseInfo_VO p_objPatient,
            List<Jcjylb> dATA,
            int deptNum
            )
        {
            // The patient VO, the detail list and deptNum go to the service as given. This side
            // adds only the session hjalriria ID and performs no validation.
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionUpdate clSvc_MutualAndRecognition = null;
            try
            {
                // Proxy creation sits inside the try, so an unreachable service is logged and
                // turned into a 0 return instead of an exception.
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                lngRes = clSvc_MutualAndRecognition.m_lngSaveMZInspection(
                    p_objPatient,
                    dATA,
                    deptNum,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngSaveMZInspection操作异常，" + exp.Message);
                // The patient VO and detail list are not retried or queued. A 0 return leaves any
                // resend to the caller.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }


        /// <summary>
        /// 保存住院检查检验上传 clsDcl_MulRecognitionRecord类中
        /// </summary>
        /// <param name="patientInfo">病人信息</param>
        /// <param name="dATA">检查检验明细</param>
        /// <returns>数据标志</returns>
        internal long m_lngSaveZYInspection(
           clsPatientZYBaseInfo_VO patientInfo,
            List<Jcjylb> dATA,
            int departNum
            )
        {
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionUpdate clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                // Mirrors m_lngSaveMZInspection but takes the inpatient VO. departNum is passed
                // through unchanged, with no validation on this side.
                lngRes = clSvc_MutualAndRecognition.m_lngSaveZYInspection(
                    patientInfo,
                    dATA,
                    departNum,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngSaveZYInspection操作异常，" + exp.Message);
                // Same failure handling as the outpatient save: the exception is logged and 0 is
                // returned.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取lis单位组合项目
        /// </summary>
        /// <param name="p_strAppID"></param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetLisAppUnitCheckItems(string p_strAppID, string p_strUnitID, out DataTable p_out_dtResult)
        {
            // The unit items are selected by both the application ID and the unit ID within the
            // session hjalriria.
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;

            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Both IDs are forwarded without checks, so an empty unit ID reaches the service
                // as an empty string.
                lngRes = clSvc_MutualAndRecognition.m_lngGetLisAppUnitCheckItems(p_strAppID, p_strUnitID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetLisAppUnitCheckItems操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取医生卡信息
        /// </summary>
        /// <param name="CurrentDoctorNo"></param>
        /// <param name="CurrentDoctorName"></param>
        /// <param name="dtDoctorCardInfo"></param>
        /// <returns></returns>
        public long m_lngGetDoctorCardInfo(string CurrentDoctorNo, string CurrentDoctorName, out string dtDoctorCardInfo)
        {
            long lngRes = 0;
            // Although the name starts with dt, the out value is a string, and it is preset to
            // null. The card-ID methods below preset their strings to an empty string instead.
            dtDoctorCardInfo = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;

            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The doctor number and the doctor name are both sent, and the service decides how
                // to combine them in the lookup.
                lngRes = clSvc_MutualAndRecognition.m_lngGetDoctorCardInfo(CurrentDoctorNo, CurrentDoctorName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtDoctorCardInfo);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetDoctorCardInfo操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 查医嘱名称与检验结果项目名称关系
        /// </summary>
        /// <param name="p_strItemType"></param>
        /// <param name="p_strItemCode"></param>
        /// <param name="p_out_dtResult"></param>
        /// <returns></returns>
        public long m_lngGetItemRelation(string p_strItemType, string p_strItemCode, out DataTable p_out_dtResult)
        {
            long lngRes = 0;
            p_out_dtResult = null;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The item type and item code are sent together with the session hjalriria. The
                // relation table comes back unchanged.
                lngRes = clSvc_MutualAndRecognition.m_lngGetItemRelation(p_strItemType, p_strItemCode, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_out_dtResult);

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Query.m_lngGetItemRelation操作异常，" + exp.Message);
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }

            return lngRes;
        }
        /// <summary>
        /// 获取挂号卡ID 医保相关全部保存成功之后才能查到/确保是最后一条
        /// </summary>
        /// <param name="m_strIDCard">病人身份证</param>
        /// <param name="dtCardId">挂号卡ID</param>
        /// <returns></returns>
        public long m_lngGetRegisterCardId(string m_strIDCard, out string dtCardId)
        {
            // Preset to an empty string rather than null, so a caller reading it after a failure
            // gets "" and not a null reference.
            dtCardId = "";
            long lngRes = 0;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The lookup key is the patient's ID-card number, and the card ID is returned as a
                // single string.
                lngRes = clSvc_MutualAndRecognition.m_lngGetRegisterCardId(m_strIDCard, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCardId);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                // There is no early return here. Control passes through finally to the return
                // below with lngRes still 0, which gives the same result as the early-return
                // methods above.
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterCardInfo操作异常，" + exp.Message);
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取挂号卡ID 医保相关生成非短连接
        /// </summary>
        /// <param name="m_strPatientID"></param>
        /// <param name="dtCardInfo"></param>
        /// <returns></returns>
        public long m_lngGetRegisterCardInfo(string m_strPatientID, out string dtCardInfo)
        {
            // Empty-string preset, as in m_lngGetRegisterCardId, so the out value is never null
            // after an exception in this method.
            dtCardInfo = "";
            long lngRes = 0;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Keyed by patient ID instead of ID-card number, unlike m_lngGetRegisterCardId.
                lngRes = clSvc_MutualAndRecognition.m_lngGetRegisterCardInfo(m_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtCardInfo);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetRegisterCardInfo操作异常，" + exp.Message);
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 查病人卡ID
        /// </summary>
        /// <param name="m_strPatientID"></param>
        /// <param name="patientcardId"></param>
        /// <returns></returns>
        public long m_lngGetPatientCardInfo(string m_strPatientID, out string patientcardId)
        {
            // Preset to an empty string. A caller should check the return code before trusting an
            // empty result, because an empty value alone does not show whether the call failed.
            patientcardId = "";
            long lngRes = 0;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // Keyed by patient ID plus the session hjalriria, and the card ID comes back as a
                // plain string.
                lngRes = clSvc_MutualAndRecognition.m_lngGetPatientCardInfo(m_strPatientID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out patientcardId);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetPatientCardInfo操作异常，" + exp.Message);
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// 获取诊断
        /// </summary>
        /// <param name="p_strOutpatrecipeID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetDiagnose(string p_strOutpatrecipeID, out DataTable p_dtbResult)
        {
            // A null table after this call means either an exception or a service that assigned
            // null. The return code tells them apart only if the service returns non-zero on
            // success.
            p_dtbResult = null;
            long lngRes = 0;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The outpatient recipe ID is the only caller-supplied key.
                lngRes = clSvc_MutualAndRecognition.m_lngGetDiagnose(p_strOutpatrecipeID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetDiagnose操作异常，" + exp.Message);
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }
            return lngRes;
        }
        /// <summary>
        /// Sends a list of order strings and receives a list of JCJYXM built by the service. There
        /// is no local mapping, and the out list is preset to null before the call.
        /// </summary>
        public long m_lngDataStandardization(List<string> orderList, out List<JCJYXM> jCJYXMs)
        {
            jCJYXMs = null;
            long lngRes = 0;
            Inf_clsInMutualAndRecognition clSvc_MutualAndRecognition = null;
            try
            {
                clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognition>();
                // The whole list is sent in one call. An empty or null orderList is passed through
                // as is, and this side makes no per-item calls.
                lngRes = clSvc_MutualAndRecognition. m_lngDataStandardization(orderList, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out jCJYXMs);
            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                // The exception is logged and dropped like the others, leaving lngRes at 0.
                objLogErr.LogError("连接中间件Inf_clsInExamineAndRemindQuery.m_lngGetDiagnose操作异常，" + exp.Message);
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// This dispatches on the runtime type of result. An outpatient info control goes to
        /// m_lngSaveMZRecognitionInfo, and an inpatient clsBIHPatientInfo goes to
        /// m_lngSaveZYRecognitionInfo. Any other object, null included, saves nothing and returns
        /// 0. uploadData, isread and xmlb are passed through unchanged with the session hjalriria
        /// ID.
        /// </summary>
        public long m_lngSaveRecognitionInfo(
            object result,
            RequestUploadRecognition_vo uploadData,
            string isread,
            string xmlb
            )
        {
            // Stays 0 when result matches neither patient type, which callers cannot tell apart
            // from a logged exception.
            long lngRes = 0;

            Inf_clsInMutualAndRecognitionUpdate clSvc_MutualAndRecognition = null;
            try
            {
                // The outpatient control type is tested first. For example, a clsBIHPatientInfo
                // fails this test and is handled by the else-if below.
                if (result is jalmeDor.Opd.Base.Gui.ctlPatientBasicInfo)
                {
                    // The control itself is never sent. A new clsPatientMZBaseInfo_VO is filled
                    // from it, and that VO goes to the service.
                    clsPatientMZBaseInfo_VO patient = new clsPatientMZBaseInfo_VO();
                    Common.Common.UtilHelper.CopyProperties(result, patient);
                    // The proxy is created only after the VO is filled, so an exception while
                    // copying leaves the proxy null for the finally block.
                    clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                    lngRes = clSvc_MutualAndRecognition.m_lngSaveMZRecognitionInfo(
                        patient,
                        uploadData,
                        isread,
                        xmlb,
                    clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                        );
                }
                else if (result is jalmeDor.Ipd.ValueObject.clsBIHPatientInfo)
                {
                    // The cast cannot fail because the is test on the line above has already
                    // matched.
                    jalmeDor.Ipd.ValueObject.clsBIHPatientInfo patient = (jalmeDor.Ipd.ValueObject.clsBIHPatientInfo)result;
                    // Only the eight fields set below are taken from the inpatient object. Any
                    // other field of this VO keeps whatever its constructor gives it.
                    clsPatientZYBaseInfo_VO patientInfo = new clsPatientZYBaseInfo_VO();
                    patientInfo.m_strIDCard = patient.m_strIDCard;//身份证
                    patientInfo.m_strPatientID = patient.m_strPatientID;//末次就诊登记流水号
                    patientInfo.m_strDOCTOR_VCHR = patient.m_strDOCTORID_CHR;//医师姓名
                    patientInfo.m_strDOCTORID_CHR = patient.m_strDOCTORID_CHR;//医师编号
                    patientInfo.m_strInHjalririaNo = patient.m_strInHjalririaNo;//住院号
                    patientInfo.m_strPATIENTCARDID_CHR = patient.m_strPATIENTCARDID_CHR; //病人卡
                    // The register ID and patient name are copied straight across, with no null or
                    // empty check.
                    patientInfo.m_strRegisterID = patient.m_strRegisterID;
                    patientInfo.m_strPatientName = patient.m_strPatientName;
                    clSvc_MutualAndRecognition = clsServiceProxyFactory.Create<Inf_clsInMutualAndRecognitionUpdate>();
                    // uploadData, isread and xmlb go to the inpatient save exactly as they would
                    // to the outpatient one. Only the patient VO type differs between the
                    // branches.
                    lngRes = clSvc_MutualAndRecognition.m_lngSaveZYRecognitionInfo(
                        patientInfo,
                        uploadData,
                        isread,
                        xmlb,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR
                    );
                }

            }
            catch (Exception exp)
            {
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError("连接中间件clsSvc_MutualAndRecognition_Update.m_lngSaveRecognitionInfo操作异常，" + exp.Message);
                // One catch covers both branches and the copying step, so a 0 here does not show
                // which stage failed.
                return lngRes;
            }
            finally
            {
                if (clSvc_MutualAndRecognition != null)
                {
                    clSvc_MutualAndRecognition = null;
                }
            }
            // On success this is the code from whichever of the two save calls ran.
            return lngRes;
        }
        #endregion
    }
}
