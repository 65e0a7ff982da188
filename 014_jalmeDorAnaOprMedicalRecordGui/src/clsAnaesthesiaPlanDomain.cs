/*
 * Client-side wrappers around two remote anaesthesia-plan services: one for queries and one for
 * saves. Each method asks clsServiceProxyFactory for a new proxy and forwards its arguments,
 * adding the current hjalriria ID from the global as the last argument. It then hands back the
 * service's result code and out values unchanged. Any exception is logged through clsLogText and
 * turned into a -1 return. The methods share no state, so they can be called in any order.
 */
using System;
using System.Data;
using System.IO;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Ana.Opr.MedicalRecord.Gui
{
	/// <summary>
	/// 麻醉计划
	/// </summary>
	public class clsAnaesthesiaPlanDomain
	{

        #region 成员函数
        /// <summary>
        /// 查询手术麻醉信息
        /// </summary>
        /// <param name="p_objQueryVO">查询条件</param>
        /// <param name="p_dtResult">查询结果</param>
        /// <returns>0:成功；-1:失败</returns>
        public long m_lngQueryApplicationInfo(jalmeDor.Ana.ValueObject.clsQueryApplication_VO p_objQueryVO, out DataTable p_dtResult)
        {
            // The out value is cleared before anything else runs. If the proxy cannot be created,
            // the caller gets null rather than a stale reference, and C#'s definite-assignment
            // rule for out parameters is met on every path.
            p_dtResult = null;
            // Stays -1 unless the service call returns. A proxy that cannot be created, a thrown
            // call or a missing hjalriria global all reach the caller as -1 rather than as an
            // exception.
            long m_lngRes = -1;
            // Declared outside the try so that the catch and finally blocks can see it.
            Inf_clsAnaesthesiaPlanQuerySvc m_objService = null;
            try
            {
                // A fresh proxy is created on every call, and none is cached in a field. Each
                // method therefore depends only on the factory being usable at the moment it is
                // called.
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                // The hjalriria ID is read from the global on every call, inside the try. Queries
                // therefore always run for the currently selected hjalriria, and a null global is
                // caught and logged like a service fault.
                m_lngRes = m_objService.m_lngQueryApplicationInfo(p_objQueryVO, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // The log line names the interface and method, and records only objEx.Message with
                // no stack trace. The exception is swallowed here, so callers learn of the failure
                // only through the return value.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngQueryApplicationInfo）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            // This is the service's own code, passed through without any mapping. If Create
            // throws, for example, m_lngRes never leaves its initial -1 and the caller sees -1.
            return m_lngRes;
        }

        /// <summary>
        ///  查询麻醉计划（手术麻醉申请记录单）
        /// </summary>
        /// <param name="p_intAnaID">麻醉ID</param>
        /// <param name="p_objRecondContent">查询结果</param>
        /// <returns>0:成功；-1:失败</returns>
        public long m_lngQueryPlanInfo(Int32 p_intAnaID, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecondContent,string p_strSignFormId,string p_strSignTagId)
        {
            // The plan record is null until the service assigns it. Callers should test the return
            // code before reading any field of it.
            p_objRecondContent = null;
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanQuerySvc m_objService = null;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                // The sign form and tag IDs are forwarded exactly as given, with no null or empty
                // check. Arguments go in the order anaesthesia ID, out record, form ID, tag ID,
                // hjalriria ID, so that order must match the interface if either side changes.
                m_lngRes = m_objService.m_lngQueryPlanInfo(p_intAnaID, out p_objRecondContent, p_strSignFormId, p_strSignTagId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngQueryPlanInfo）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取当前医院的全部员工
        /// </summary>
        /// <param name="p_dtResult">员工</param>
        /// <returns>0:成功；-1:失败</returns>
        public long m_lngGetAllEmployeeInfo(out DataTable p_dtResult)
        {
            // Holds the staff of the current hjalriria only. A failure leaves the table null, so
            // check the return value before binding it.
            p_dtResult = null;
            // This follows the same -1-by-default pattern as the other methods, though its locals
            // lack the m_ prefix.
            long lngRes = -1;
            Inf_clsAnaesthesiaPlanQuerySvc objService = null;
            try
            {
                objService = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                // No filter other than the hjalriria ID is passed. The size and order of the table
                // are whatever the service returns.
                lngRes = objService.m_lngGetAllEmployeeInfo(out p_dtResult,jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngGetAllEmployeeInfo）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (objService != null)
                {
                    objService = null;
                }
            }
            return lngRes;
        }

        #region 保存

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="p_objRecordContent">记录单信息</param>
        /// <returns>0:成功；-1:失败</returns>
        public long m_lngAddNewRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent)
        {
            // Save operations use Inf_clsAnaesthesiaPlanSvc, a separate interface from the query
            // service. There is no out value here, so nothing needs resetting before the call.
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanSvc m_objService = null;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanSvc>();
                // The record is forwarded without validation. A null p_objRecordContent reaches
                // the service as null, and what the service does with it decides the result.
                m_lngRes = m_objService.m_lngAddNewRecord(p_objRecordContent, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                // Log messages in the save region name clsAnaesthesiaPlanSvc rather than the
                // interface name, so search the logs by that text when tracing add, modify or
                // delete failures.
                objLog.LogError("访问中间件（clsAnaesthesiaPlanSvc）的方法（m_lngAddNewRecord）失败。\r\n" + objEx.Message);

                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="p_objRecordContent">记录单信息</param>
        /// <returns>0:成功；-1:失败</returns>
        public long m_lngModifyRecord(jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent)
        {
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanSvc m_objService = null;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanSvc>();
                // Modify differs from add only in which service method is called. Nothing here
                // decides between insert and update, so the caller must pick the right method.
                m_lngRes = m_objService.m_lngModifyRecord(p_objRecordContent, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（clsAnaesthesiaPlanSvc）的方法（m_lngModifyRecord）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="p_intAnaID">麻醉ID</param>
        /// <param name="p_dtmOpenDate">打开记录单日期</param>
        /// <returns>0:成功；-1:失败</returns>
        public long m_lngDeleteAnaPlan(Int32 p_intAnaID, DateTime p_dtmOpenDate)
        {
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanSvc m_objService = null;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanSvc>();
                // The open date is passed unchanged, with no time-zone or truncation step.
                // Together with the anaesthesia ID, it is all the service receives to identify
                // what to delete.
                m_lngRes = m_objService.m_lngDeleteAnaPlan(p_intAnaID, p_dtmOpenDate, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（clsAnaesthesiaPlanSvc）的方法（m_lngDeleteAnaPlan）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            return m_lngRes;
        }

        #endregion

        /// <summary>
        /// 获取门诊病历电子签名
        /// </summary>
        /// <param name="p_intAnaID">麻醉ID</param>
        /// <param name="p_objSignArr">签章数组</param>
        /// <returns></returns>
        public long m_lngAnaMZDoc(int p_intAnaID, out jalmeDor.Emr.ValueObject.clsEmrEmployeeBase_VO[] p_objSignArr)
        {
            // A failed call leaves the signature array null rather than empty. Callers iterating
            // over it must check the return code or test for null first.
            p_objSignArr = null;
            // The doc comment gives no return description, but the code follows the same
            // convention: -1 when the call cannot be made, otherwise the service's value.
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanQuerySvc m_objService = null;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                // The anaesthesia ID is an int and goes straight to the service. Zero or negative
                // IDs are not rejected here.
                m_lngRes = m_objService.m_lngAnaMZDoc(p_intAnaID, out p_objSignArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngAnaMZDoc）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            return m_lngRes;
        }

        /// <summary>
        /// 获取麻醉计划单
        /// </summary>
        /// <param name="p_strPatientID">患者ID</param>
        /// <param name="p_dtmOpenDate">开始时间</param>
        /// <param name="p_objRecordContent">返回的值对象</param>
        /// <returns></returns>
        public long m_lngGetRecordContentByPatientID(string p_strPatientID, DateTime p_dtmOpenDate, out jalmeDor.Ana.ValueObject.clsRecordContentBase p_objRecordContent, string p_strSignFormId, string p_strSignTagId)
        {
            // The record starts as null, so a failure anywhere in the try leaves the caller with
            // no record object.
            p_objRecordContent = null;
            long m_lngRes = -1;
            Inf_clsAnaesthesiaPlanQuerySvc m_objService = null;
            try
            {
                m_objService = clsServiceProxyFactory.Create<Inf_clsAnaesthesiaPlanQuerySvc>();
                // The patient ID string is forwarded untrimmed and unchecked, so null or empty IDs
                // reach the service. The open date and sign form/tag IDs go alongside it, in the
                // same order as in m_lngQueryPlanInfo.
                m_lngRes = m_objService.m_lngGetRecordContentByPatientID(p_strPatientID, p_dtmOpenDate, out p_objRecordContent, p_strSignFormId, p_strSignTagId, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Failure handling matches every other method: log the message and return -1 with
                // the out value left at null.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError("访问中间件（Inf_clsAnaesthesiaPlanQuerySvc）的方法（m_lngGetRecordContentByPatientID）失败。\r\n" + objEx.Message);
                objLog = null;
            }
            finally
            {
                if (m_objService != null)
                {
                    m_objService = null;
                }
            }
            return m_lngRes;
        }
        #endregion
    }
}
