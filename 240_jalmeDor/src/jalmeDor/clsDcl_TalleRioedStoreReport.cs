/*
 * Forwards pharmacy storeroom statistics queries to a remote report service and returns its tables
 * or hashtable arrays to the caller. Each method follows the same pattern: it resets its out
 * values, builds a fresh proxy for Inf_clsPutMedicineReport_SVC through clsServiceProxyFactory,
 * and passes objPrincipal, the caller's filters and the global hjalriria id. Any exception is
 * caught, only its message is written to the text log, and the method returns 0, so callers learn
 * of a failure only through that number and the out value. No state is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
namespace jalmeDor
{
    namespace Ipd.Pharmacy.Rpt.Gui
    {
        /// <summary>
        /// Dcl:药剂科药库统计业务类-生产的药剂单
        /// [功能说明]1.药剂科药库统计业务类-生产的药剂单。
        /// [版本号]1.0.0.1
        /// </summary>
        public class clsDcl_TalleRioedStoreReport:jalmeDor.Base.Gui.clsDomainController_Base
        {
            #region 药剂科药库统计
			/// <summary> 
			/// 方法說明：药剂科药库统计
			/// 方法名：GetPutMedDetailByDate
			/// 输入参数：方法本身没有定义的输出参数
			/// 输出参数：DataTable p_dtResult
			/// 返回值：long
			/// 创建时间：2008-7-03
			/// </summary>
            public long GetPutMedDetailByDate(string p_strBegin, string p_strEnd, int p_intIsput,
                string p_strMedStoreId, string p_strMedType, out System.Data.DataTable p_dtResult)
            {
                // The out table must be assigned before the try block, because the catch path
                // returns without touching it; callers get null whenever the proxy cannot be
                // created.
                p_dtResult = null;
                // lngRev stays 0 when either the factory or the service call throws, so a 0 from
                // the catch path cannot be told apart from a 0 returned by the service itself.
                long lngRev = 0;

                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC Svc = null;
                try
                {
                    // A new proxy is built on every call and never cached in a field, so the
                    // methods share no connection.
                    Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // Every request carries the principal from the base class and, always as the
                    // last argument, the current hjalriria id from the global values.
                    lngRev = Svc.GetPutMedDetailByDate(objPrincipal,p_strBegin, p_strEnd,
                        p_intIsput,p_strMedStoreId,p_strMedType, out p_dtResult,
                        jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    // Only ex.Message is logged and the exception is swallowed, so the stack trace
                    // is lost and nothing reaches the caller except the return value.
                    Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
                }
                finally
                {
                    // Setting the local to null only drops this method's reference; no close or
                    // dispose call is made on the proxy here.
                    if (Svc != null)
                    {
                        Svc = null;
                    }
                }

                // Returns whatever the service returned, or 0 after a caught exception.
                return lngRev;
            }
			/// <summary> 
			/// 方法說明：药剂科药库统计
			/// 方法名：GetAreaById
			/// 输入参数：方法本身没有定义的输出参数
			/// 输出参数：Hashtable[] hastArea
			/// 返回值：long
			/// 创建时间：2008-7-03
			/// </summary>
            public long GetAreaById(string medStoreId, out System.Collections.Hashtable[] hastArea)
            {
                long lngRev = 0;
                // Unlike the table methods, this starts the out array as an empty Hashtable array
                // rather than null, so if the proxy cannot be created the caller can still read
                // Length and get 0.
                hastArea = new System.Collections.Hashtable[0];

                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC Svc = null;
                try
                {
                    Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // The store id is forwarded unchecked; a null or empty id goes to the service
                    // as is.
                    lngRev = Svc.GetAreaById(objPrincipal,medStoreId, out hastArea, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
                }
                finally
                {
                    if (Svc != null)
                    {
                        Svc = null;
                    }
                }

                return lngRev;
            }
			/// <summary> 
			/// 方法說明：药剂科药库统计
			/// 方法名：GetAreaByMedStoreId
			/// 输入参数：方法本身没有定义的输出参数
			/// 输出参数：Hashtable[] hastArea
			/// 返回值：long
			/// 创建时间：2008-7-03
			/// </summary>
            public long GetAreaByMedStoreId(string medStoreId, out System.Collections.Hashtable[] hastArea)
            {
                long lngRev = 0;
                // Same empty-array default as GetAreaById, so both area lookups give callers a
                // non-null array when the proxy fails.
                hastArea = new System.Collections.Hashtable[0];

                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC Svc = null;
                try
                {
                    Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // Takes the same arguments as GetAreaById but calls the service's
                    // GetAreaByMedStoreId, so the two methods differ only in which service method
                    // they reach.
                    lngRev = Svc.GetAreaByMedStoreId(objPrincipal, medStoreId, out hastArea, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
                }
                finally
                {
                    if (Svc != null)
                    {
                        Svc = null;
                    }
                }

                return lngRev;
            }
			/// <summary> 
			/// 方法說明：药剂科药库统计
			/// 方法名：GetMedicineDetailByDate
			/// 输入参数：方法本身没有定义的输出参数
			/// 输出参数：DataTable p_dtResult
			/// 返回值：long
			/// 创建时间：2008-7-03
			/// </summary>
            public long GetMedicineDetailByDate(int p_intRptType,string p_strBegin, string p_strEnd, int p_intIsput,
                string p_strMedStoreId, string m_strSurgeryDeptid, string p_strMedType, out System.Data.DataTable p_dtResult)
            {
                long lngRev = 0;
                // A null table on return means either that the call failed or that the service set
                // it to null.
                p_dtResult = null;
                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC Svc = null;
                try
                {
                    Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // The argument order must match the service signature: report type, date
                    // range, put flag, store id, surgery department id, medicine type, then the
                    // out table and the hjalriria id.
                    lngRev = Svc.GetMedicineDetailByDate(objPrincipal,p_intRptType,p_strBegin, p_strEnd,
                        p_intIsput, p_strMedStoreId, m_strSurgeryDeptid, p_strMedType 
                        , out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
                }
                finally
                {
                    if (Svc != null)
                    {
                        Svc = null;
                    }
                }

                return lngRev;
            }
			/// <summary> 
			/// 方法說明：药剂科药库统计
			/// 方法名：GetPutMedDetailByDate
			/// 输入参数：方法本身没有定义的输出参数
			/// 输出参数：DataTable p_dtResult
			/// 返回值：long
			/// 创建时间：2008-7-03
			/// </summary>
            public long GetPutMedDetailByDate(int p_intRptType, string p_strBegin, string p_strEnd, int p_intIsput,
                string p_strMedStoreId, string p_strMedType, string p_strAreaId, out System.Data.DataTable p_dtResult)
            {
                // This overload of GetPutMedDetailByDate also takes a report type and an area id;
                // the compiler picks it by its leading int parameter.
                long lngRev = 0;
                p_dtResult = null;
                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC Svc = null;
                try
                {
                    Svc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // The area id goes after the medicine type and before the out table; swapping
                    // these string arguments would still compile, so their positions must be kept
                    // to match the service.
                    lngRev = Svc.GetPutMedDetailByDate(objPrincipal,p_intRptType, p_strBegin, p_strEnd,
                        p_intIsput, p_strMedStoreId, p_strMedType, p_strAreaId, out p_dtResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                    objLog.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
                }
                finally
                {
                    if (Svc != null)
                    {
                        Svc = null;
                    }
                }

                return lngRev;
            }
			/// <summary> 
			/// 方法說明:根据员工Id查询药剂所属药剂科名称。
			/// 方法名:m_lngGetMedStoreInfo
			/// 输入参数:方法本身没有定义的输出参数
			/// 输出参数:System.Data.DataTable m_dtMedStore
			/// 返回值:long
			/// 创建时间:2008-7-26
			/// </summary>
            public long m_lngGetMedStoreInfo(out System.Data.DataTable m_dtMedStore)
            {
                // Fetches the pharmacy store list for the current hjalriria. It returns 0 with a
                // null table if the call throws.
                long lngRes = 0;
                // The table starts as null, so a caught exception leaves callers with null and a
                // return of 0.
                m_dtMedStore = null;
                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC objSvc = null;
                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // No filter is passed besides the principal and the hjalriria id.
                    lngRes = objSvc.m_lngGetMedStoreInfo(objPrincipal, out m_dtMedStore, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    // Uses the same log text as the other methods, so log entries do not show
                    // which method failed.
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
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
			/// <summary> 
			/// 方法说明:药剂科药库统计
			/// 方法名:m_lngQueryPutmedOrder
			/// 输入参数:string p_strBeginDay 开始日期
			///        string p_strEndDay 结束日期
			///        List&lt;string&gt; p_strUsageType 用法类型（1口服2静滴）
			/// 输出参数:DataTable dt
			/// 返回值:long
			/// 创建时间:2008—8-25
			/// </summary>
            internal long m_lngQueryPutmedOrder(string p_strBeginDay, string p_strEndDay, List<string> p_strUsageType, out System.Data.DataTable dt)
            {
                long lngRes = 0;
                // dt is null on every failure path because the exception stops the call before the
                // service can hand back a table.
                dt = null;
                global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC objSvc = null;
                try
                {
                    objSvc = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<global::Ipd.Pharmacy.Rpt.Svc.Inf_clsPutMedicineReport_SVC>();
                    // The usage-type list is forwarded unchanged, so a null or empty list reaches
                    // the service as it is.
                    lngRes = objSvc.m_lngQueryPutmedOrder(objPrincipal, p_strBeginDay, p_strEndDay, p_strUsageType, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    // The exception is swallowed here as well, so this internal method reports
                    // failure only through a return of 0 and a null table.
                    Pub.Utility.clsLogText objLogText = new Pub.Utility.clsLogText();
                    objLogText.LogError("连接中间件clsPutMedicineReport_SVC)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                // Returns the service's value, or 0 if the proxy or the call threw.
                return lngRes;
            }
            #endregion

        }
    }
}
