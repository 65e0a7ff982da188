/*
 * Passes queries and changes for the default-department settings through to
 * Inf_clsOcDeptDefaultSvc and keeps no state between calls, so the methods may be called in any
 * order. Exceptions never leave these methods. They are logged through clsLogText, and the caller
 * sees only the return code. On an exception the code stays 0, which matches the documented
 * "nothing found" value, in every method except CreateOcDeptDefault, where it becomes -1. Creating
 * a record takes two service calls: one fetches the next sequence, and a second inserts with it.
 */
using System;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.Nurse.Dict.Svc;


namespace jalmeDor.Ipd.Nurse.Dict.Gui 
{
    /// <summary>
    /// 开单收治科室对照
    /// </summary>
    internal class clsDcl_OcDeptDefault:clsDomainController_Base
    {
        /// <summary>
        /// Every method creates a new service proxy, passes objPrincipal and the current hjalriria
        /// id, and returns the service's result code.
        /// </summary>
        public clsDcl_OcDeptDefault()
        {
        }

        /// <summary>
        /// 获取对照中存在的开单科室列表
        /// </summary>
        /// <param name="dt">科室列表</param>
        /// <returns>
        /// 找到匹配记录返回大于0；
        /// 没找到对应记录返回0；
        /// 异常错误返回小于0;
        /// </returns>
        public long GetOrderPerformCate(out DataTable dt)
        {
            // The table starts as null, so a caller whose call failed receives null and must check
            // before reading rows.
            dt = null;
            long r = 0;
            Inf_clsOcDeptDefaultSvc objIOcDeptDefaultSvc = null;
            try
            {
                objIOcDeptDefaultSvc = (Inf_clsOcDeptDefaultSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                r = objIOcDeptDefaultSvc.GetOrderPerformCate(this.objPrincipal,out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                // Only the exception message is logged; the caller is not told which step failed.
                objLogger.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objIOcDeptDefaultSvc != null)
                {
                    // This only clears the local reference; nothing is closed or disposed here.
                    objIOcDeptDefaultSvc = null;
                }
            }

            return r;
        }

        #region 同基类的方法
        /// <summary>
        /// 获取所有科室列表
        /// </summary>
        /// <param name="p_dtResult">科室列表</param>
        /// <returns>
        /// 找到匹配记录返回大于0；
        /// 没找到对应记录返回0；
        /// 异常错误返回小于0;
        /// </returns>
        public long GetAllDept(out DataTable p_dtResult)
        {
            long r = 0;
            // Unlike the other query methods, this one starts from an empty table rather than
            // null.
            p_dtResult = new DataTable();
            Inf_clsOcDeptDefaultSvc objIOcDeptDefaultSvc = null;
            try
            {
                objIOcDeptDefaultSvc = (Inf_clsOcDeptDefaultSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                r = objIOcDeptDefaultSvc.GetAllDept(this.objPrincipal, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objIOcDeptDefaultSvc != null)
                {
                    objIOcDeptDefaultSvc = null;
                }
            }

            return r;
        }

        /// <summary>
        /// 根据开单科室获取收治科室
        /// </summary>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long GetPerformDeptByOcId(string p_strOrderCateId, out DataTable p_dtResult)
        {
            // The table starts as null, and the category id goes to the service unchecked.
            p_dtResult = null;
            long r = 0;
            Inf_clsOcDeptDefaultSvc objIOcDeptDefaultSvc = null;
            try
            {
                objIOcDeptDefaultSvc = (Inf_clsOcDeptDefaultSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                r = objIOcDeptDefaultSvc.GetPerformDeptByOcId(this.objPrincipal, p_strOrderCateId, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objIOcDeptDefaultSvc != null)
                {
                    objIOcDeptDefaultSvc = null;
                }
            }

            return r;
        }
        #endregion

        /// <summary>
        /// 获取一条缺省收治科室
        /// </summary>
        /// <param name="p_strCreateAreaId"></param>
        /// <param name="p_strOrderCateId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        public long GetDefaultPerformDeptBy(string p_strCreateAreaId, string p_strOrderCateId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long r = 0;
            Inf_clsOcDeptDefaultSvc objIOcDeptDefaultSvc = null;
            try
            {
                objIOcDeptDefaultSvc = (Inf_clsOcDeptDefaultSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                // The create-area id is passed before the order-category id, matching this
                // method's own parameter order.
                r = objIOcDeptDefaultSvc.GetDefaultPerformDeptBy(this.objPrincipal, p_strCreateAreaId, p_strOrderCateId, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objIOcDeptDefaultSvc != null)
                {
                    objIOcDeptDefaultSvc = null;
                }
            }

            return r;
        }

        /// <summary>
        /// 新建一条收治科室设置
        /// </summary>
        /// <param name="p_strOrdercateId">开单科室ID</param>
        /// <param name="p_strClacAreaId">计价科室ID</param>
        /// <param name="p_strCreateAreaId">开单科室ID</param>
        /// <param name="p_strSeq">序号输出参数</param>
        /// <returns></returns>
        public long CreateOcDeptDefault(string p_strOrdercateId,
                                                          string p_strClacAreaId,
                                                          string p_strCreateAreaId,
                                                          out string p_strSeq)
        {
            p_strSeq = null;
            long r = 0;
            string p_strMaxSeq;
            Inf_clsOcDeptDefaultSvc objInf_IOcDeptDefaultSvc = null;
            try
            {
                //获取该序号可用的序号
                objInf_IOcDeptDefaultSvc = (Inf_clsOcDeptDefaultSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                // The first call only fetches the next sequence string; nothing is inserted until
                // the second call.
                r = objInf_IOcDeptDefaultSvc.GetNextSeq(this.objPrincipal, out p_strMaxSeq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // The sequence is handed out before it is checked, so the caller sees it even when
                // creation stops or fails.
                p_strSeq = p_strMaxSeq;
                // A blank sequence returns whatever GetNextSeq returned, with no record created.
                // Example: r is 1 and the sequence is "", so the method returns 1. A null sequence
                // makes Trim throw, which the catch turns into -1.
                if (r < 0 || p_strMaxSeq.Trim() == "")
                {
                    return r;
                }
                // The sequence must be an integer string; for example, "12" becomes 12. Other text
                // throws FormatException, which is logged and makes r negative.
                int p_intSeq = Convert.ToInt32(p_strMaxSeq);
                // The insert uses the converted sequence together with the three department ids.
                r = objInf_IOcDeptDefaultSvc.CreateOcDeptDefault(this.objPrincipal, p_intSeq, p_strOrdercateId, p_strClacAreaId, p_strCreateAreaId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Only this method forces a negative code on an exception, so callers can tell
                // failure apart from zero rows.
                r = -1;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_IOcDeptDefaultSvc != null)
                {
                    objInf_IOcDeptDefaultSvc = null;
                }
            }

            return r;
        }

        /// <summary>
        /// 删除收治科室设置
        /// </summary>
        /// <param name="p_intSeq"></param>
        /// <returns></returns>
        public long RemoveOcDeptDefault(int p_intSeq)
        {
            long r = 0;
            Inf_clsOcDeptDefaultSvc objInf_IOcDeptDefaultSvc = null;
            try
            {
                objInf_IOcDeptDefaultSvc = (Inf_clsOcDeptDefaultSvc)jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsOcDeptDefaultSvc>();
                // The record is identified by its sequence number, with the current hjalriria id
                // passed along.
                r = objInf_IOcDeptDefaultSvc.RemoveOcDeptDefault(this.objPrincipal, p_intSeq, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError("连接中间件Inf_clsOcDeptDefaultSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objInf_IOcDeptDefaultSvc != null)
                {
                    objInf_IOcDeptDefaultSvc = null;
                }
            }

            // Returns the service's code, or 0 if the proxy could not be created or the call
            // threw.
            return r;
        }
    }
}
