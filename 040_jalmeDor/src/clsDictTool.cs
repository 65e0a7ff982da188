/*
 * Wraps the dictionary calls of the Inf_clsDictToolSvc service for the current global hjalriria,
 * handing results back through out parameters. Every method follows the same sequence: set the out
 * value to null, create a fresh proxy from clsServiceProxyFactory, and call one service method
 * with null as its first argument and the hjalriria id read from clsGlobalValueTool. Any
 * exception's message is then written to the text log. The methods share no state of their own, so
 * they may be called in any order, and each call builds its own proxy.
 */
using System;
using System.Security.Principal;

namespace jalmeDor
{
    namespace Base
    {
        namespace Global
        {
            namespace Info
            {
                /// <summary>
                /// Each method fetches dictionary data for the hjalriria in
                /// clsGlobalValueTool.m_OblGlobalHjalriria through a new service proxy. No exception
                /// leaves these methods. A failure is logged and the out value stays null, so
                /// callers must check for null.
                /// </summary>
                public class clsDictTool
                {
                    /// <summary>
                    /// 取得字典信息表编码名称信息数组
                    /// </summary>
                    public void m_mthGetAID_DICT_InfoArr(int p_intCat, out jalmeDor.Base.Global.Data.clsAIDDICT_VO[] p_objResultArr)
                    {
                        // An out parameter must be assigned before the method returns. Setting it
                        // first means an exception from Create or from reading the global
                        // hjalriria still leaves the caller with null.
                        p_objResultArr = null;
                        // The proxy is declared outside the try so that the finally block can
                        // reach it.
                        Inf_clsDictToolSvc m_mthClinetObj = null;
                        try
                        {
                            // A new proxy is built on every call, and none is kept between calls,
                            // so each method pays the cost of creating one.
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictToolSvc>();
                            // The hjalriria id is read inside the try, so a missing global hjalriria
                            // is logged like a service failure instead of being thrown. The
                            // returned code is dropped, and the caller sees only what the service
                            // wrote to the out value.
                            long iret = m_mthClinetObj.m_lngGetAID_DICTArr(null, p_intCat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_objResultArr);
                        }
                        catch (Exception exc)
                        {
                            // Only exc.Message is logged, so the exception type and stack trace
                            // are lost, and every method in this class writes the same text.
                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsDictToolSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }
                    }

                    /// <summary>
                    /// 取得字典信息表信息数组
                    /// </summary>
                    public void m_mthGetALLAID_DICT_InfoArr(out System.Data.DataTable p_dtbResult)
                    {
                        // This returns every dictionary row for the hjalriria as a table, not
                        // filtered by category. It gives null on failure.
                        p_dtbResult = null;
                        Inf_clsDictToolSvc m_mthClinetObj = null;
                        try
                        {
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictToolSvc>();
                            long iret = m_mthClinetObj.m_lngGetALLAID_DICTList(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                        }
                        catch (Exception exc)
                        {

                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsDictToolSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }
                    }

                    /// <summary>
                    /// This method has the same shape as m_mthGetALLAID_DICT_InfoArr but calls
                    /// m_lngGetALLAID_csDICTList, so the table it returns comes from a different
                    /// service method. On failure the table is null.
                    /// </summary>
                    public void m_mthGetALLAID_csDICT_InfoArr(out System.Data.DataTable p_dtbResult)
                    {
                        p_dtbResult = null;
                        Inf_clsDictToolSvc m_mthClinetObj = null;
                        try
                        {
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictToolSvc>();
                            long iret = m_mthClinetObj.m_lngGetALLAID_csDICTList(null, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                        }
                        catch (Exception exc)
                        {

                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsDictToolSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }
                    }

                    /// <summary>
                    /// 取得字典信息表列表数据
                    /// </summary>
                    public void m_mthGetAID_DICT_InfoList(int p_intCat, out System.Data.DataTable p_dtbResult)
                    {
                        // p_dtbResult stays null when proxy creation, the hjalriria lookup or the
                        // service call throws.
                        p_dtbResult = null;
                        Inf_clsDictToolSvc m_mthClinetObj = null;
                        try
                        {
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictToolSvc>();
                            // This takes the same category filter as m_mthGetAID_DICT_InfoArr but
                            // returns a DataTable instead of an array of clsAIDDICT_VO.
                            long iret = m_mthClinetObj.m_lngGetAID_DICTList(null, p_intCat, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_dtbResult);
                        }
                        catch (Exception exc)
                        {

                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsDictToolSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }
                    }

                    /// <summary>
                    /// 根据字典名称取得字典种类编号
                    /// </summary>
                    public void m_mthGetAID_DICTKindID(string p_strName, out string p_strKindID)
                    {
                        // A null kind id after the call can mean the call failed, or that the
                        // service itself set null, and the caller cannot tell which.
                        p_strKindID = null;
                        Inf_clsDictToolSvc m_mthClinetObj = null;
                        try
                        {
                            m_mthClinetObj = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsDictToolSvc>();
                            // p_strName is passed through unchecked, so a null or empty name
                            // reaches the service as it is.
                            long iret = m_mthClinetObj.m_lngGetAID_DICTKindID(null, p_strName, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out p_strKindID);
                        }
                        catch (Exception exc)
                        {
                            Pub.Utility.clsLogText log = new Pub.Utility.clsLogText();
                            log.LogError("连接中间件clsDictToolSvc)操作异常，" + exc.Message);
                        }
                        finally
                        {
                            if (m_mthClinetObj != null)
                            {
                                m_mthClinetObj = null;
                            }
                        }
                    }
                }
            }
        }
    }
}
