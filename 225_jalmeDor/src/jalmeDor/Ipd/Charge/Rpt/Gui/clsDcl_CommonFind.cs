/*
 * Forwards patient, bed, district and partitioned-table lookups to remote query services and hands
 * back their result tables. Every method follows one pattern. It presets its outputs and return
 * code, creates a proxy with clsServiceProxyFactory.Create, and forwards its arguments. Most
 * methods also pass objPrincipal, and every method passes
 * clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR as the last argument. The service's
 * return code comes back unchanged. Any exception is caught and written through clsLogText, so
 * callers never see it and must rely on the returned code and null tables instead. No state
 * survives between calls, so the methods may be called in any order.
 */
namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    using jalmeDor;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.Base.Svc;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Pub.Utility;
    using System;
    using System.Data;
    using System.Collections.Generic;

    /// <summary>
    /// Holds no fields of its own, so one instance can serve any number of lookups, each building
    /// and dropping its own proxy.
    /// </summary>
    public class clsDcl_CommonFind : clsDomainController_Base
    {
        public clsDcl_CommonFind()
        {
        }

            /// <summary>
            /// Fetches bed rows for AreaID and status from Inf_clsCommonFindQuerySvc; both values
            /// are forwarded as given, with no check or default applied here.
            /// </summary>
            public long m_lngGetBedinfo(string AreaID,int status, out DataTable dt)
            {
                // The out table and return code are preset because C# requires dt to be assigned
                // on the catch path too; if Create throws, the caller receives a null table and 0.
                dt = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc clsCommonFindQuerySvc = null;
                try
                {
                    // A new proxy is created on every call; nothing is cached on the instance
                    // between methods.
                    clsCommonFindQuerySvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    // The service's return code is passed back as-is; this layer adds no
                    // interpretation of it.
                    ret = clsCommonFindQuerySvc.m_lngGetBedinfo(objPrincipal,AreaID,status, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    // The exception is logged and swallowed; control then reaches return ret,
                    // which is still 0 because the assignment from the service call never
                    // completed.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (clsCommonFindQuerySvc != null)
                    {
                        clsCommonFindQuerySvc = null;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Overload that also forwards type to the service; the two-argument overload further
            /// down calls the service method without it.
            /// </summary>
            public long m_lngGetPatientinfoByZyh(string no, out DataTable dt, int type)
            {
                dt = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc clsCommonFindQuerySvc = null;
                try
                {
                    clsCommonFindQuerySvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    ret = clsCommonFindQuerySvc.m_lngGetPatientinfoByZyh(objPrincipal, no, out dt, type, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (clsCommonFindQuerySvc != null)
                    {
                        clsCommonFindQuerySvc = null;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Unlike the other patient lookups, this one goes through Inf_clsCommonQuery. It
            /// passes the caller-built strings SqlWhereZY and SqlWhereMZ, Status, the IsIncludeMZ
            /// flag and a clsCommonQueryDate_VO through unchanged.
            /// </summary>
            public long m_lngGetPatientinfo(string SqlWhereZY,int Status, bool IsIncludeMZ,string SqlWhereMZ, clsCommonQueryDate_VO CommonQueryDate_VO, out DataTable dt)
            {
                dt = null;
                long ret = 0;
                Inf_clsCommonQuery objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<Inf_clsCommonQuery>();
                    ret = objSvc.m_lngGetPatientinfo(objPrincipal,SqlWhereZY,Status, IsIncludeMZ, SqlWhereMZ,CommonQueryDate_VO, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                return ret;
            }

            /// <summary>
            /// Which m_lngGetPatientinfo overload runs is chosen at compile time by the argument
            /// list. For example, nine arguments ending in two birth-date strings and an out table
            /// select this one. The next overload takes a clsCommonQueryDate_VO in place of those
            /// two strings.
            /// </summary>
            internal long m_lngGetPatientinfo(string p_strName, string p_strSex, int p_intType, bool p_blnIsMatch, bool p_blnInCludeMZ, int p_intStatus, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult)
            {
                p_dtResult = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc objSvc = null; 
                try
                {
                    objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    ret = objSvc.m_lngGetPatientinfo(objPrincipal, p_strName, p_strSex, p_intType, p_blnIsMatch, p_blnInCludeMZ, p_intStatus, p_strStartBirth, p_strEndBirth, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                return ret;
            }
            /// <summary>
            /// Same query as the overload above, but with the date range carried in a
            /// clsCommonQueryDate_VO; all other arguments are forwarded in the same order.
            /// </summary>
            internal long m_lngGetPatientinfo(string p_strName, string p_strSex, int p_intType, bool p_blnIsMatch, bool p_blnInCludeMZ, int p_intStatus, clsCommonQueryDate_VO p_objCommonQueryDate_VO, out DataTable p_dtResult)
            {
                p_dtResult = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    ret = objSvc.m_lngGetPatientinfo(objPrincipal, p_strName, p_strSex, p_intType, p_blnIsMatch, p_blnInCludeMZ, p_intStatus, p_objCommonQueryDate_VO, out p_dtResult,clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                return ret;
            }

            /// <summary>
            /// Shortest overload: it has no type, MZ flag or status, only name, sex, match flag and
            /// a birth range, and calls the service's matching six-argument method.
            /// </summary>
            internal long m_lngGetPatientinfo(string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult)
            {
                p_dtResult = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    ret = objSvc.m_lngGetPatientinfo(objPrincipal, p_strName, p_strSex, p_blnIsMatch, p_strStartBirth, p_strEndBirth, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                return ret;
            }

            #region Query
              /// <summary>
              /// 表分区查询
              /// </summary>
              /// <param name="p_strSql">查询SQL：2013年的数据查询条件：select * fromh_qk_case_incomedetail where ? >= '" & date_start & "' and ?< '" & date_end & "'</param>
              /// <param name="p_strDate">数据查询的开始日期和结束日期</param>
              /// <param name="p_dtbResult">查询结果</param>
              /// <returns></returns>
              /// <cName>m_lngDataOptimizing</cName>
              public long m_lngDataOptimizing(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult)
            {
                // Only this method starts ret at -1, so a failure before the service replies
                // returns -1 rather than the 0 the other methods give. It also calls the service
                // without objPrincipal, passing the SQL text, table-name list and date bounds
                // straight through.
                long ret = -1;
                p_dtbResult = null;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc objSvc = null;
                try
                {
                    //产生Service层接口实例
                    objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    //查询
                    ret = objSvc.m_lngDataOptimizing(p_strSql, p_lstTableName, p_strStartDate, p_strEndDate, out p_dtbResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                catch (Exception ex)
                {
                    // Handling matches the other methods despite the different log text: log, then
                    // fall through to return ret.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件iCare.Ipd.Base.Svc.clsDataPartitionHandleSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }
                return ret;
            }

            #endregion

            /// <summary>
            /// Overload without the type argument; it reaches the service's
            /// m_lngGetPatientinfoByZyh that takes only the number, the out table and the global
            /// identifier.
            /// </summary>
            public long m_lngGetPatientinfoByZyh(string Zyh,out DataTable dt)
            {
                dt = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc clsCommonFindQuerySvc = null;
                try
                {
                    clsCommonFindQuerySvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    ret = clsCommonFindQuerySvc.m_lngGetPatientinfoByZyh(objPrincipal, Zyh, out dt, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (clsCommonFindQuerySvc != null)
                    {
                        clsCommonFindQuerySvc = null;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Takes exactly the parameters of the six-argument m_lngGetPatientinfo overload but
            /// calls the service's m_lngQuertPatientByNameAndSex instead. The two methods therefore
            /// reach different service methods despite matching signatures.
            /// </summary>
            internal long m_lngQuertPatientByNameAndSex(string p_strName, string p_strSex, bool p_blnIsMatch, string p_strStartBirth, string p_strEndBirth, out DataTable p_dtResult)
            {
                p_dtResult = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc objSvc = null;
                try
                {
                    objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsCommonFindQuerySvc>();
                    ret = objSvc.m_lngQuertPatientByNameAndSex(objPrincipal, p_strName, p_strSex, p_blnIsMatch, p_strStartBirth, p_strEndBirth, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsCommonFindQuerySvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                return ret;
            }

            /// <summary>
            /// Loads the district table through Inf_clsRptQugongfeiMZZYSvc, the only method here
            /// using that service. It takes no filter arguments, only objPrincipal and the global
            /// identifier.
            /// </summary>
            internal long m_lngGetDistrict(out DataTable p_dtResult)
            {
                p_dtResult = null;
                long ret = 0;
                global::Ipd.Charge.Rpt.Svc.Inf_clsRptQugongfeiMZZYSvc objSvc = null;
                try
                {
                    // Because the proxy type differs from the other methods, the log message names
                    // a different service when this call fails.
                    objSvc = clsServiceProxyFactory.Create<global::Ipd.Charge.Rpt.Svc.Inf_clsRptQugongfeiMZZYSvc>();
                    ret = objSvc.m_lngGetDistrict(objPrincipal, out p_dtResult, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                }
                catch (Exception ex)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError("连接中间件clsRptQugongfeiMZZYSvc)操作异常，" + ex.Message);
                }
                finally
                {
                    if (objSvc != null)
                    {
                        objSvc = null;
                    }
                }

                return ret;
            }
    }
}
