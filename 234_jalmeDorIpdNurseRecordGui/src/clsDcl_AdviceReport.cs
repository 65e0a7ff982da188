/*
 * Wraps three advice-report service calls in client methods. Two fetch blood-application rows into
 * a DataTable for blood-label printing, and one stamps the print date on an order execution. Each
 * method creates a fresh service proxy, passes objPrincipal and the current hjalriria id, and
 * returns the service's long result. Exceptions are logged, not thrown, so a failed call returns 0
 * and, for the queries, a null table.
 */
#region Imports

using System;
using System.IO;
using System.Data;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Control;

using Ipd.Nurse.Record.Gui;
#endregion

namespace jalmeDor.Ipd.Nurse.Record.Gui
{
    public class clsDcl_AdviceReport : clsController_Base      
    {
        public clsDcl_AdviceReport()
        {
        }

        /// <summary>
        /// Builds a new controller on every read, so it works as a shorthand constructor rather
        /// than a shared instance.
        /// </summary>
        public static clsDcl_AdviceReport s_obj
        {
            get
            {
                return new clsDcl_AdviceReport();
            }
        }
        #region 血标签 血小板

        public long m_lngRptGetBloodApply(Int32 searchId,string areadId,string beginDate,out DataTable dt)
        {
            // The out table is set to null before the try so that it has a value if the proxy
            // cannot be created or the call throws.
            dt = null;
            long j = 0;
            Inf_clsAdviceReportSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsAdviceReportSvc>();
                // Every call is scoped to the current hjalriria's id, read from global state rather
                // than passed in by the caller.
                j = objSvc.m_lngRptGetBloodApply(objPrincipal, searchId, areadId, beginDate, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // The error is only logged: control falls through and j is returned still at 0.
                new clsLogText().LogError("连接中间件clsAdviceReportSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return j;
        }

        #endregion

        #region 血标签 红细胞 血浆
        /// <summary>
        /// 血标签打印，血浆、红细胞
        /// </summary>
        /// <param name="searchType">1：表示查询未打印的，2表示查询已打印的</param>
        /// <param name="areadId"></param>
        /// <param name="beginDate"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public long m_lngRptGetThreeBloodApply(Int32 searchType,string areadId, string beginDate, out DataTable dt)
        {
            long j = 0; 
            // Same null-first step as the platelet query, so a failed call leaves dt null.
            dt = null;
            Inf_clsAdviceReportSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsAdviceReportSvc>();
                // searchType is passed through unchanged; per the parameter notes, 1 selects
                // unprinted applications and 2 printed ones.
                j = objSvc.m_lngRptGetThreeBloodApply(objPrincipal, searchType, areadId, beginDate, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("连接中间件clsAdviceReportSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return j;
        }
        #endregion

        #region 病人检验条码 
        /// <summary>
        /// Records the print date on an order execution for the patient test barcode, passing
        /// areaId, orderId and orderExeId unchanged to the service.
        /// </summary>
        public long UpdateOrderExecPrintDate(string areaId, string orderId, string orderExeId)
        {
            long lngRes = 0;
            Inf_clsAdviceReportSvc objSvc = null;
            try
            {
                objSvc = clsServiceProxyFactory.Create<Inf_clsAdviceReportSvc>();
                lngRes = objSvc.UpdateBihOrderExecPrintDate(objPrincipal, areaId, orderId, orderExeId, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // On failure lngRes stays 0 and nothing is rethrown to the caller.
                new clsLogText().LogError("连接中间件clsAdviceReportSvc)操作异常，" + objEx.Message);
            }
            finally
            {
                if (objSvc != null)
                {
                    objSvc = null;
                }
            }
            return lngRes;
        }
        #endregion


    }
}
